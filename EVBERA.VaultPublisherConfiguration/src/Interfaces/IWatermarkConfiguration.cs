/*
 * Describes one watermark setup: its identity and enable state, its template kind, and its
 * placement and paper format.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    public interface IWatermarkConfiguration
    {
        int Id { get; set; }
        bool Enable { get; set; }
        /// <summary>
        /// Only a getter is declared, so callers cannot change the template kind through this
        /// interface.
        /// </summary>
        WatermarkTypes WatermarkType { get; }
        WatermarkLocationTypes LocationType { get; set; }
        PaperFormat Format { get; set; }
        bool EnableSpecificFormatSettings { get; set; }
    }
}
