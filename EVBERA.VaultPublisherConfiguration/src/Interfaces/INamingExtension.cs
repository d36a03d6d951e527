namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
#pragma warning disable RCS1102
    /// <summary>
    /// Pokud bude interface ve Standard.Edit
    /// </summary>
    interface INamingExtension
    {
        /// <summary>
        /// Despite the verb in its name, this is a property, not a method. With no access modifier,
        /// the interface is internal to this assembly.
        /// </summary>
        object GetValues { get; }
    }
}
