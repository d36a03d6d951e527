/*
 * Builds the data behind the Pack and Go dialog from a set of Vault source entities. The
 * constructor stores the core, the entities and their class, then loads local settings, builds one
 * publishing module per module type plus a UI control for each module that has settings, and
 * resolves the entities into PackAndGoEntity rows. Those rows merge publishing requests found
 * through association levels, and entities without requests fall back to a general row. Later
 * calls reload the rows, list the selectable configurations and turn checked, unpublished files
 * into job requests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities;

using EVBERA.VaultPublisherConfiguration;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Forms;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Services;
using Results = EVBERA.VaultPublisherConfiguration.Results;


namespace EVBERA.PackAndGo
{
    public class PackAndGoCore
    {
        /// <summary>
        /// The class id is stored before initialization because the publishing modules are built
        /// for that class.
        /// </summary>
        public PackAndGoCore(PublisherConfigurationCore vpcCore, List<EntityItem> sourceEntities, EntityClassIds sourceEntityClassId)
        {
            VPCCore = vpcCore;
            SourceEntities = sourceEntities;
            SourceEntityClassId = sourceEntityClassId;

            InitializeComponents();
        }

        private void InitializeComponents()
        {
            try
            {
                // Any failure in this block is shown to the user and not rethrown, so properties
                // assigned before the failing step keep their values and later ones stay null.
                Result = new Results(VPCCore);
                VPCCore.VPLocalConfig.Load();
                // Entity classes without saved levels get their defaults, so every file or item
                // finds its levels below.
                foreach (EntityClassIds classId in new[] { EntityClassIds.File, EntityClassIds.Item })
                    if (!VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.Exists(l => l.EntitClassId == classId))
                        VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs.Add(new EntityAssociationsLevelsConfig(classId));
                // The central configuration gets the same list instance as the local settings, so
                // later changes to the levels are seen through both.
                CentralPackAndGoConfig = new PackAndGoConfiguration
                {
                    EntitiesAssociationsLevelsConfigs = VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs
                };

                // A null source list becomes empty, so the loops below and ReloadPackAndGoEntities
                // run over no entities instead of failing.
                SourceEntities = SourceEntities ?? new List<EntityItem>();

                // Modules must exist before their controls, because GetPublishingModuleControls
                // reads PublishingModules.
                PublishingModules = GetPublishingModules();
                PublishingModuleControls = GetPublishingModuleControls();

                PackAndGoEntities = GetPackAndGoEntities(SourceEntities, associationsLevels: VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs);
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.PackAndGoCoreInitializationError, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Only modules with at least one setting get a control; a null module list yields an empty
        /// list.
        /// </summary>
        private List<ConfigControls.PublishingModuleControl> GetPublishingModuleControls()
        {
            try
            {
                List<ConfigControls.PublishingModuleControl> retval = new List<ConfigControls.PublishingModuleControl>();

                PublishingModules?.ForEach(pm =>
                {
                    if (pm.PublishingModuleSettings.Any())
                        retval.Add(new ConfigControls.PublishingModuleControl(pm));
                });
                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPackAndGoPublishingModules, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Creates one module for each PublishModuleTypes value except NA. A failure for one type
        /// is caught, and the loop moves on to the next type.
        /// </summary>
        private List<PublishingModule> GetPublishingModules()
        {
            try
            {
                List<PublishingModule> retval = new List<PublishingModule>();

                foreach (PublishModuleTypes publishModuleType in Enum.GetValues(typeof(PublishModuleTypes)))
                {
                    try
                    {
                        if (publishModuleType.Equals(PublishModuleTypes.NA) || publishModuleType.Equals(PublishModuleTypes.NA)) continue;

                        retval.Add(new PublishingModule(VPCCore, SourceEntityClassId, publishModuleType));
                    }
                    catch (Exception ex)
                    {
                        string.Format(Properties.Resources.GetPackAndGoPublishingModuleErrorForEntity, publishModuleType.GetDescription(), SourceEntityClassId.GetDescription(), ex.Message);
                    }
                }

                //inclusion configures targeting for source and target as default
                foreach (PublishingModule pm in retval.Where(m => m.PublishingModuleSettings.Count > 0))
                {
                    if (pm.PublishingModuleSettings.Count(pms => pms.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault) == 1)
                        pm.PublishingModuleSettings.First(c => c.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingIntoVault).EnableForPublishing = true;

                    if (pm.PublishingModuleSettings.Count(pms => pms.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault) == 1)
                        pm.PublishingModuleSettings.First(c => c.Config.TargetPublicationConfig.PublishingTargetType == PublishingTargetTypes.PublishingOutFromVault).EnableForPublishing = true;
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPackAndGoPublishingModules, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #region Methods

        /// <summary>
        /// Opens the Pack and Go control in a modal form whose OK button starts disabled. The
        /// method returns OK only if the form closes with OK; it returns None when the user exits
        /// or an error occurs, and an error is also shown in a message box.
        /// </summary>
        public DialogResult ShowPackAndGoDialog()
        {
            DialogResult retval = DialogResult.None;

            try
            {
                ConfigControls.PackAndGoControl pagControl = new ConfigControls.PackAndGoControl(this);

                using (StandardForm mf = new StandardForm(VPCCore, pagControl, false)
                {
                    FormTitle = string.IsNullOrWhiteSpace(pagControl.DisplayName) ? "PackAndGo" : pagControl.DisplayName,
                    FormIcon = new Icon(IconManager.PackAndGoIconLightUI, new Size(16, 16)),
                    ButtonOkEnable = false,
                    ButtonCancelText = Properties.Resources.Exit,
                    ButtonCancelToolTipText = Properties.Resources.ExitOfPackAndGo
                })
                {
                    if (mf.ShowDialog() == DialogResult.OK)
                    {
                        retval = DialogResult.OK;
                    }
                }
            }
            catch (Exception ex)
            {
                Messages.ShowErrorMessageBox(string.Format(Properties.Resources.ErrorDisplayPackAndGoDialog, ex.Message));
            }

            return retval;
        }

        #region PackAndGo entities methods

        /// <summary>
        /// Resolves each source entity into PackAndGoEntity rows, keyed by entity iteration id so
        /// that no iteration appears twice. Wrapping exceptions keeps the original message inside
        /// the resource text.
        /// </summary>
        internal List<PackAndGoEntity> GetPackAndGoEntities(List<EntityItem> sourceEntities, List<EntityAssociationsLevelsConfig> associationsLevels = null, PackAndGoEntityTypes packAndGoEntityType = PackAndGoEntityTypes.GeneralEntity)
        {
            try
            {
                var retval = new List<PackAndGoEntity>();

                foreach (var sourceEntity in sourceEntities)
                {
                    // First throws when the levels list has no entry for this entity's class; the
                    // exception is wrapped below. Passing null levels sends a null config to the
                    // service.
                    EntityAssociationsLevelsConfig associationsLevelsConfig = associationsLevels != null ? associationsLevels.First(l => l.EntitClassId == sourceEntity.EntityClassId) : null;
                    List<PublishingEntity> peList = VPCCore.PublishingEntityServices.GetPublishingIdsByVdfEntityAndAssociationsLevelConfig(sourceEntity, associationsLevelsConfig);

                    if (peList?.Count > 0)
                    {
                        peList.ForEach(pe =>
                        {
                            pe.PublishingRequests.ForEach(pr =>
                            {
                                // Requests reached through several source entities can point at
                                // the same iteration, so a matching row is looked up before a new
                                // one is added.
                                var index = retval.FindIndex(p => p.SourceEntity.VdfEntity.EntityIterationId.Equals(pr.SourceEntityItem.VdfEntity.EntityIterationId));
                                if (index == -1)
                                {
                                    var pagEntity = new PackAndGoEntity(pr.SourceEntityItem)
                                    {
                                        SourcePublishedFiles = pr.TargetPublishingFiles,
                                        PublishingEntity = pr.PublishingEntityItem,
                                        PackAndGoEntityType = packAndGoEntityType
                                    };

                                    retval.Add(pagEntity);
                                }
                                else
                                {
                                    // A request reached again through another source entity
                                    // adds only the files not yet listed.
                                    retval[index].SourcePublishedFiles.AddRange(pr.TargetPublishingFiles.Where(pf => !retval[index].SourcePublishedFiles.Exists(s => s.FullFileName == pf.FullFileName)));
                                }
                            });
                        });
                    }
                    else if (!retval.Exists(pag => pag.SourceEntity.VdfEntity.EntityIterationId.Equals(sourceEntity.VdfEntity.EntityIterationId)))
                    {
                        PackAndGoEntity pagEntity = GetPackAndGoEntityForGeneralEntity(sourceEntity);

                        retval.Add(pagEntity);
                    }
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorGettingPackAndGoPublishingEntities, GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Clearing empties the old list object, so any code still holding it sees no rows; the new
        /// list is then built with the current levels.
        /// </summary>
        internal void ReloadPackAndGoEntities()
        {
            PackAndGoEntities.Clear();
            PackAndGoEntities = GetPackAndGoEntities(SourceEntities, VPCCore.VPLocalConfig.PackAndGoLocalConfig.EntitiesAssociationsLevelsConfigs);
        }

        /// <summary>
        /// The list always starts with a built-in default entry, Id -1. Enabled central
        /// configurations follow it, and when the core, its config or the config list is null, only
        /// the default entry is returned.
        /// </summary>
        internal List<PackAndGoConfiguration> GetPackAndGoConfigurations()
        {
            try
            {
                List<PackAndGoConfiguration> retval = new List<PackAndGoConfiguration>();
                retval.Add(new PackAndGoConfiguration() { Enable = true, DisplayName = "Default settings", Id = -1, ConfigurationType = ConfigurationTypes.NA });

                retval.AddRange(VPCCore?.Config?.PackAndGoConfigs?.Where(p => p.Enable) ?? Enumerable.Empty<PackAndGoConfiguration>());

                return retval;
            }
            catch (Exception)
            {
                throw;
            }
        }

        #endregion

        #endregion

        #region Private Methods

        /// <summary>
        /// Creates a row that publishes the entity itself. Only files get a found publishing file,
        /// which is already marked as published, so GetPublishingJobItems creates no job for it;
        /// items get no files at all.
        /// </summary>
        private PackAndGoEntity GetPackAndGoEntityForGeneralEntity(EntityItem sourceEntity)
        {
            try
            {
                var pagEntity = new PackAndGoEntity(sourceEntity)
                {
                    PublishingEntity = sourceEntity,
                    PackAndGoEntityType = PackAndGoEntityTypes.GeneralEntity
                };

                if (sourceEntity.EntityClassId.Equals(EntityClassIds.File))
                {
                    PublishFile file = GetPackAndGoPublishingFile(sourceEntity);
                    pagEntity.FoundedPublishingFiles.Add(file);
                }

                return pagEntity;
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.CanNotCreatePackAndGoEntityObjectForVaultEntity, GetType().Name, MethodBase.GetCurrentMethod().Name, sourceEntity.Name, ex.Message));
            }
        }

        #endregion

        #region Internal Properties

        internal string ModuleName { get { return "PackAndGo"; } }

        internal PublisherConfigurationCore VPCCore { get; }

        private List<PublishingModule> PublishingModules { get; set; }

        internal List<ConfigControls.PublishingModuleControl> PublishingModuleControls { get; private set; }

        internal List<EntityItem> SourceEntities { get; set; }

        internal EntityClassIds SourceEntityClassId { get; }

        internal List<PackAndGoEntity> PackAndGoEntities { get; set; }

        internal PackAndGoConfiguration CentralPackAndGoConfig { get; set; }

        internal Results Result { get; set; }

        #endregion

        #region internal methods

        /// <summary>
        /// Joins the source entity names of the published files, each preceded by a carriage
        /// return, and trims the leading one. A name already present anywhere in the text built so
        /// far, even as part of a longer name, is not added again.
        /// </summary>
        internal string GetAssociationsFileNamesForpublishing(PackAndGoEntity pe)
        {
            string retval = string.Empty;

            pe?.SourcePublishedFiles?.ForEach(pf => { if (!retval.Contains(pf.SourceEntity?.Name)) retval += $"\r{pf.SourceEntity?.Name}"; });

            return retval.Trim();
        }

        /// <summary>
        /// Each unpublished found file of a checked row yields one request for that row's source
        /// entity and the file's module type. Rows that are unchecked or have null file lists add
        /// nothing.
        /// </summary>
        internal List<PackAndGoJobRequest> GetPublishingJobItems(List<PackAndGoEntity> packAndGoEntities)
        {
            List<PackAndGoJobRequest> retval = new List<PackAndGoJobRequest>();

            packAndGoEntities?.ForEach(pagEntity =>
            {
                if (pagEntity.Checked)
                    pagEntity.FoundedPublishingFiles?.ForEach(pf =>
                    {
                        if (!pf.IsFilePublished)
                        {
                            retval.Add(GetPackAndGoJobRequest(pagEntity.SourceEntity, pf.PublishModuleType));
                        }
                    });
            });

            return retval;
        }

        /// <summary>
        /// All job items of the entity are fetched, and the last one whose module type matches is
        /// kept. When none matches, or the service returns null, PublisherJob stays null while
        /// Checked is still true.
        /// </summary>
        private PackAndGoJobRequest GetPackAndGoJobRequest(EntityItem sourceEntity, PublishModuleTypes publishModuleType)
        {
            PackAndGoJobRequest retval = new PackAndGoJobRequest();
            
            VPCCore.JobServices.GetPublishingJobItems(new List<EntityItem>() { sourceEntity }, null)?.ForEach(ji =>
            {
                if (ji.PublishEntity.PublishModuleType == publishModuleType)
                {
                    retval.PublisherJob = ji;
                }
            });

            return retval;
        }


        /// <summary>
        /// Builds the Vault path from the file's parent folder and its name, then turns backslashes
        /// into forward slashes. For example, folder "$/Designs" and file "a.ipt" give
        /// "$/Designs\a.ipt" from Path.Combine, which becomes "$/Designs/a.ipt". The folder entity
        /// is cast to Folder.
        /// </summary>
        internal PublishFile GetPackAndGoPublishingFile(EntityItem sourceEntity)
        {
            return new PublishFile(Path.Combine(((Folder)VPCCore.FolderServices.GetFolderEntityItemByFileEntity(sourceEntity.VdfEntity).VdfEntity).FullName, sourceEntity.Name).Replace("\\", "/"), PublishingTargetTypes.PublishingIntoVault, PublishModuleTypes.NA)
            {
                IsFilePublished = true,
                SourceEntity = sourceEntity,
                PublishedFile = sourceEntity
            };
        }

        #endregion
    }
}
