/*
 * Holds the PublisherConfigurationCore that derived services use to reach the connection.
 */
namespace EVBERA.VaultPublisherConfiguration.Services
{
	public class BaseService
	{
		public PublisherConfigurationCore VPCCore
		{
			get;
			set;
		}

		public BaseService(PublisherConfigurationCore vpcCore)
		{
			VPCCore = vpcCore;
		}
	}
}
