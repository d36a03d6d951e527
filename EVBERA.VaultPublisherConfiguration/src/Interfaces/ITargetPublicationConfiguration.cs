using EVBERA.VaultPublisherConfiguration.Enums;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Interfaces
{
    public interface ITargetPublicationConfiguration
    {
        //Nastavuje se pouze zevnitř třídy. Podle hodnoty se určuje fyzické umístění cilové složky.
        PublishingTargetTypes PublishingTargetType { get; }
        /// <summary>
        /// Unlike PublishingTargetType, this can be set by callers.
        /// </summary>
        bool UseParameterTargetFileName { get; set; }
    }
}
