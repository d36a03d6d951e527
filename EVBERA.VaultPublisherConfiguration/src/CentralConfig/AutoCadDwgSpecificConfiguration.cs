/*
 * Holds the settings for the AutoCadDwg publishing module: which application publishes and which
 * DWG version is the target, both given defaults in the constructor. AutoCadInstallPath works out
 * the application folder from PublishingApplication and PublisherConfigurationCore.VaultVersion,
 * unless an environment variable overrides it.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class AutoCadDwgSpecificConfiguration : BaseSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public AutoCadDwgSpecificConfiguration() : base(PublishModuleTypes.AutoCadDwg)
        {
            PublishingApplication = AutoCadPublishingApplications.AutoCad;
            TargetAutoCadDwgVersion = AutoCadDwgSupportVersions.am2018;
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // MemberwiseClone makes a shallow copy. The two enum properties declared here are
            // value types, so the clone can change them without touching the original.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public AutoCadPublishingApplications PublishingApplication { get; set; }

        public AutoCadDwgSupportVersions TargetAutoCadDwgVersion { get; set; }

        public string AutoCadInstallPath
        {
            get
            {
                // The setting AUTOCAD_INSTALL_PATH (an environment variable), where it is set,
                // names the install folder of either application.
                string installPath = Environment.GetEnvironmentVariable("AUTOCAD_INSTALL_PATH");
                // An empty variable counts as unset and falls through to the built-in folder.
                if (!string.IsNullOrEmpty(installPath)) return installPath;
                // TrueViewCoreConsole picks the TrueView folder with a " - English" suffix, and
                // any other application gets the AutoCAD folder. For example, a VaultVersion of
                // 2024 would give C:\Program Files\Autodesk\AutoCAD 2024.
                return PublishingApplication == AutoCadPublishingApplications.TrueViewCoreConsole
                    ? "C:\\Program Files\\Autodesk\\DWG TrueView " + PublisherConfigurationCore.VaultVersion + " - English"
                    : "C:\\Program Files\\Autodesk\\AutoCAD " + PublisherConfigurationCore.VaultVersion;
            }
        }

        #endregion
    }
}
