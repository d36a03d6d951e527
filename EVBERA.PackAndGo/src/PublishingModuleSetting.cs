/*
 * Pairs a publishing module configuration with an enable flag, checks whether that configuration
 * publishes in a requested direction, and renders it as text. The direction check passes only when
 * the requested direction, the matching direction-specific configuration and the configured target
 * type all agree.
 */
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using System;
using System.Reflection;

namespace EVBERA.PackAndGo
{
    internal class PublishingModuleSetting
    {
        internal bool EnableForPublishing { get; set; }
        internal PublishingModuleConfiguration Config { get; }

        public PublishingModuleSetting(PublishingModuleConfiguration config)
        {
            Config = config;
            InitializeComponents();
        }

        private void InitializeComponents()
        {
        }

        internal bool IsPublishingDirectionFromVault(PublishingTargetTypes publishingDirectionType)
        {
            try
            {
                // For example, requesting PublishingIntoVault when only PublishingOutConfig is set
                // fails both conditions and returns false.
                if (publishingDirectionType == PublishingTargetTypes.PublishingOutFromVault && Config?.PublishingOutConfig != null && Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault)
                {
                    return true;
                }
                if (publishingDirectionType == PublishingTargetTypes.PublishingIntoVault && Config?.PublishingIntoVaultConfig != null && Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault)
                {
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                // Failures are rethrown with the class name, method name, configuration and inner
                // message placed into a resource format string.
                throw new Exception(string.Format(Properties.Resources.UnableGetPublishingDirectionTypeInConfiguration, GetType().Name, MethodBase.GetCurrentMethod().Name, Config, e.Message));
            }
        }

        public override string ToString()
        {
            // The resource text is used only when no configuration was supplied.
            string ret = Properties.Resources.PackAndGoModuleIsNotDefined;
            if (Config != null)
            {
                ret = Config.ToString();
            }
            return ret;
        }
    }
}
