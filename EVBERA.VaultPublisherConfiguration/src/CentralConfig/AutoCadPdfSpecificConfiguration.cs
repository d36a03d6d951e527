/*
 * Holds the AutoCadPdf module settings: the page range, whether sheets go to separate files, the
 * style sheet and the publishing application, all given defaults in the constructor.
 * AutoCadInstallPath resolves the application folder the same way as the DWG module does, taking
 * the environment variable first and then a path built from PublishingApplication and
 * PublisherConfigurationCore.VaultVersion.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class AutoCadPdfSpecificConfiguration : BaseSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public AutoCadPdfSpecificConfiguration() : base(PublishModuleTypes.AutoCadPdf)
        {
            PublishRange = AutoCadPublishRanges.All;
            PublishFromPage = 1;
            PublishToPage = 1;
            // SheetAsSeparateFile is inherited from the base class. This module starts it false,
            // whereas InventorDrawingToAutoCad and InventorRaster start it true.
            SheetAsSeparateFile = false;
            StyleSheetName = string.Empty;
            PublishingApplication = AutoCadPublishingApplications.AutoCad;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy, so any field of reference type stays shared between the
            // clone and the original.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public AutoCadPublishRanges PublishRange { get; set; }

        public int PublishFromPage { get; set; }

        public int PublishToPage { get; set; }

        public string StyleSheetName { get; set; }
        public AutoCadPublishingApplications PublishingApplication { get; set; }
        public string AutoCadInstallPath
        {
            get
            {
                // The setting AUTOCAD_INSTALL_PATH (an environment variable), where it is set,
                // names the install folder of either application.
                string installPath = Environment.GetEnvironmentVariable("AUTOCAD_INSTALL_PATH");
                // An empty variable counts as unset, so the code falls back to the built-in folder
                // below.
                if (!string.IsNullOrEmpty(installPath)) return installPath;
                // TrueViewCoreConsole selects the TrueView folder with a " - English" suffix, and
                // every other application gets the AutoCAD folder followed by VaultVersion.
                return PublishingApplication == AutoCadPublishingApplications.TrueViewCoreConsole
                    ? "C:\\Program Files\\Autodesk\\DWG TrueView " + PublisherConfigurationCore.VaultVersion + " - English"
                    : "C:\\Program Files\\Autodesk\\AutoCAD " + PublisherConfigurationCore.VaultVersion;
            }
        }

        #endregion
    }
}
