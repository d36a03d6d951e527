/*
 * Groups the three entities, target category, lifecycle, lifecycle state, revision scheme and
 * revision values into one settable object that carries no logic of its own.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    public class SynchronizeInfo
    {
        /// <summary>
        /// No property is validated or derived from another, so each keeps whatever value a caller
        /// last assigned.
        /// </summary>
        public EntityItem SourceEntity { get; set; }
        public EntityItem PublishingFile { get; set; }
        public EntityItem PublishedFile { get; set; }

        public CategoryItemSettingConfiguration SynchronizeCategory {  get; set; }
        public VaultLifecycle SynchronizeLifecycle {  get; set; }
        public VaultLifecycleState SynchronizeLifecycleState { get; set; }
        public VaultRevisionScheme SynchronizeRevisionScheme { get; set; }

        public EntityClassIds SourceRevisionIndex { get; set; }
        public string RevisionIndex { get; set; }
    }
}
