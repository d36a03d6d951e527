/*
 * Contract for a migration: a Name that identifies it and a parameterless Migration step.
 */
namespace EVBERA.VaultPublisherConfiguration.CentralConfig.Migration 
{
    public interface IMigration
    {
        string Name { get; }
        void Migration();
    }
}
