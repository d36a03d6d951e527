namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    /// <summary>
    /// Inteface de fine publisher object that satisfy publishing a file request
    /// </summary>
    public interface IPublisher
    {
        /// <summary>
        /// Ensures a "PublishEntity" action with a given publisher instance
        /// </summary>
        /// <param name="publishingItem"></param>
        void PublishEntity(PublishingEntity publishingItem);
        /// <summary>
        /// This is read-only and is meant to be read after PublishEntity, since PublishEntity
        /// itself returns nothing.
        /// </summary>
        string ResultMessage { get; }
    }
}
