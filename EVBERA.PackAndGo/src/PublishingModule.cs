/*
 * Groups the configured publications of one module type for one entity class. When it is
 * constructed, it reads the enabled, compliant module configurations for that class into settings,
 * then works out which directions, into or out of Vault, those settings offer. If loading fails,
 * the error is shown and the module is left with empty settings and directions instead of failing
 * its caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using EVBERA.PackAndGo.ConfigControls;
using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;

namespace EVBERA.PackAndGo
{
    internal class PublishingModule
    {
        public PublishingModule(PublisherConfigurationCore vpcCore, EntityClassIds entityClassId, PublishModuleTypes publishModuleType)
        {
            VPCCore = vpcCore;
            EntityClassId = entityClassId;
            PublishModuleType = publishModuleType;

            InitializeComponents();
        }

        /// <summary>
        /// Settings must load first, because GetDirectionTypes reads them.
        /// </summary>
        private void InitializeComponents()
        {
            try
            {
                PublishingModuleSettings = GetPublishingModuleSetting();
                DirectionTypes = GetDirectionTypes();
            }
            catch (Exception ex)
            {
                // A failure is shown and leaves the lists empty, so the module offers no settings
                // and no directions.
                PublishingModuleSettings = new List<PublishingModuleSetting>();
                DirectionTypes = new List<PublishingTargetTypes>();
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.InitializeErrorInPublishingModuleObjectForAndEntityClass, GetType().Name, MethodBase.GetCurrentMethod().Name, PublishModuleType.GetDescription(), EntityClassId.GetDescription(), ex.Message));
            }
        }

        private List<PublishingModuleSetting> GetPublishingModuleSetting()
        {
            try
            {
                List<PublishingModuleSetting> retval = new List<PublishingModuleSetting>();

                // First throws when the entity class has no entity type configuration;
                // InitializeComponents catches the wrapped error and leaves the lists empty.
                List<PublishingModuleConfiguration> publishingModuleConfigs = VPCCore.Config.EntityTypesConfigs.First(e => e.EntityClassId.Equals(EntityClassId)).GetBaseEntityConfigsByPublishingModule(VPCCore, PublishModuleType);
                foreach (var pme in publishingModuleConfigs)
                {
                    // The type check also rejects a null result, so only enabled configurations
                    // that pass the compliance filter become settings.
                    PublishingModuleConfiguration validConfig = VPCCore.PublishingEntityServices.ExcludeNoncompliantPublications(pme);
                    if (validConfig is PublishingModuleConfiguration && validConfig.Enable)
                    {
                        retval.Add(new PublishingModuleSetting(validConfig));
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPublishingModuleSettings, GetType().Name, MethodBase.GetCurrentMethod().Name, PublishModuleType.GetDescription(), ex.Message));
            }
        }

        /// <summary>
        /// Returns at most two entries, out-from-Vault before into-Vault, and only for directions
        /// that have at least one enabled setting. With no settings the list is empty.
        /// </summary>
        private List<PublishingTargetTypes> GetDirectionTypes()
        {
            try
            {
                List<PublishingTargetTypes> retval = new List<PublishingTargetTypes>();

                if (!PublishingModuleSettings.Any())
                    return retval;

                if (PublishingModuleSettings.Exists(p => p.Config.Enable && p.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault))
                {
                    retval.Add(PublishingTargetTypes.PublishingOutFromVault);
                }

                if (PublishingModuleSettings.Exists(p => p.Config.Enable && p.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault))
                {
                    retval.Add(PublishingTargetTypes.PublishingIntoVault);
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPublishingDirectionTypeForPublishingModule, GetType().Name, MethodBase.GetCurrentMethod().Name, PublishModuleType.GetDescription(), ex.Message));
            }
        }

        #region Internal Properties

        private EntityClassIds EntityClassId { get; }

        internal PublishModuleTypes PublishModuleType { get; }

        internal List<PublishingModuleSetting> PublishingModuleSettings { get; private set; }

        internal bool EnablePublishing { get; set; }

        internal PublishingTargetTypes SelectedPublishingDirectionType { get; set; }

        internal List<PublishingTargetTypes> DirectionTypes { get; private set; }

        internal PublisherConfigurationCore VPCCore { get; }

        #endregion

    }

}
