/*
 * A service bound to the publisher core of a Pack and Go instance.
 */
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.Services;

namespace EVBERA.PackAndGo
{
    public class PackAngGoService : BaseService
    {
        public PackAngGoService(PackAndGoCore pagCore) : base(pagCore.VPCCore)
        {
        }
    }
}
