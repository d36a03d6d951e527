/*
 * Holds the values for one EcLINK row that PendingReporter writes; -1 marks an unset id and null
 * strings reach SQL as NULL.
 */
namespace EVBERA.VaultCommon.VaultPublisher
{
    public class EcLinkData
    {
        public long EntId { get; set; } = -1;
        public int LinkType { get; set; } = -1;
        public string Vault { get; set; }
        public string ObjectType { get; set; }
        public string ObjectName { get; set; }
    }
}
