/*
 * Declares a single parameterless Publishing entry point for publishers.
 */
namespace EVBERA.InventorPublisher.Interfaces
{
    public interface IInventorPublisher
    {
        void Publishing();
    }
}
