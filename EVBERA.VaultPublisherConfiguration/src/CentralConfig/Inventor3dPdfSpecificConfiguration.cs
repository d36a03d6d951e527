/*
 * Holds the Inventor3dPdf module's own setting, the template file name, which starts empty rather
 * than null.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class Inventor3dPdfSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR
        public Inventor3dPdfSpecificConfiguration() : base(PublishModuleTypes.Inventor3dPdf)
        {
            TemplateFileName = string.Empty;
        }

        #endregion

        #region METODY
        public object Clone()
        {
            // This is a shallow copy. TemplateFileName is an immutable string, so sharing it
            // cannot pass changes between copies.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public string TemplateFileName { get; set; }

        #endregion
    }
}
