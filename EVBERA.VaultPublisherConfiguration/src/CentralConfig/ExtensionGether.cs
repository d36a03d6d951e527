namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    /// <summary>
    /// Identity of a publishing module configuration (Id, DisplayName, Enable) together with the
    /// extension of the files that the module publishes.
    /// </summary>
    public class ExtensionGether : ConfigIdentification
    {
        public ExtensionGether() : base()
        {
        }

        /// <summary>
        /// The extension of the published files; each module gives its own.
        /// </summary>
        public virtual string GetPublishingExtension { get { return string.Empty; } }
    }
}
