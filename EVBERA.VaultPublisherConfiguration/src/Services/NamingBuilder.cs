using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using EVBERA.FilePathBuilder;
using EVBERA.VaultPublisherConfiguration.CentralConfig;
using EVBERA.VaultPublisherConfiguration.Enums;
using Autodesk.Connectivity.WebServices;
using VdfFolder = Autodesk.DataManagement.Client.Framework.Vault.Currency.Entities.Folder;

namespace EVBERA.VaultPublisherConfiguration.Services
{
    /// <summary>
    /// Builds the target full file names of published files: the name from the configured name
    /// parts, the extension of the module, and the folder (out of Vault through the folder layout
    /// of FilePathBuilder, into Vault from the target path setting).
    /// </summary>
    public class NamingBuilder : BaseService
    {
        public NamingBuilder(PublisherConfigurationCore vpcCore) : base(vpcCore)
        {
        }

        /// <summary>
        /// The target files of one module configuration for an entity: one per publication target.
        /// </summary>
        /// <param name="pmc">The module configuration.</param>
        /// <param name="ei">The file being published.</param>
        /// <param name="sourceEntity">The entity the publishing was asked for (the file or its item).</param>
        /// <param name="publishingEntity">The entity whose content is published (e.g. a visualization), or null for ei.</param>
        /// <param name="folder">The Vault folder of ei, or null to look it up.</param>
        /// <param name="fileProps">Property values of ei, or null to read them.</param>
        /// <param name="itemProps">Property values of the source item, or null to read them.</param>
        public List<PublishFile> GetPublishingFullFileNames(PublishingModuleConfiguration pmc, EntityItem ei, EntityItem sourceEntity, EntityItem publishingEntity, EntityItem folder, List<PropInst> fileProps, List<PropInst> itemProps)
        {
            try
            {
                var retval = new List<PublishFile>();
                string name = GetFileName(pmc.PublishingFileNameSettings, pmc, ei, sourceEntity, fileProps, itemProps);
                string fileName = name + VPCCore.FileServices.GetExtensions(pmc, publishingEntity ?? ei);

                if (pmc.PublishingOutConfig != null)
                {
                    string targetFolder = GetTargetFolder(ei, folder, pmc.PublishingOutConfig.RootPath, pmc.PublishingOutConfig.FolderStructure, name);
                    retval.Add(new PublishFile(Path.Combine(targetFolder, fileName), PublishingTargetTypes.PublishingOutFromVault, pmc.PublishModuleType) { SourceEntity = ei });
                }

                if (pmc.PublishingIntoVaultConfig != null)
                {
                    string vaultFolder = pmc.PublishingIntoVaultConfig.PublishToVaultTargetPathType == PublishToVaultTargetPathTypes.FolderSelection
                        ? pmc.PublishingIntoVaultConfig.PathInVault
                        : GetVaultFolderFullName(ei, folder);
                    retval.Add(new PublishFile(vaultFolder.TrimEnd('/') + "/" + fileName, PublishingTargetTypes.PublishingIntoVault, pmc.PublishModuleType) { SourceEntity = ei });
                }

                return retval;
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// The target of a published file that Pack and Go copies: named by the given name parts,
        /// keeping the published file's extension, in the given folder layout under the root. It
        /// keeps the direction and the vault file of the published file, so a file in the vault is
        /// downloaded to its target.
        /// </summary>
        public IEnumerable<PublishFile> GetPublishingFullFileNameByCustomNamingConfig(PublishFile pf, EntityItem sourceEntity, EntityItem publishingFile, EntityItem publishingEntity, EntityItem folder, string rootPath, TargetStructure folderStructure, Namings namings, List<PropInst> fileProps, List<PropInst> itemProps)
        {
            try
            {
                EntityItem ei = publishingFile ?? pf.SourceEntity;
                string name = namings?.Name?.Any() == true
                    ? GetFileName(namings, null, ei, sourceEntity, fileProps, itemProps)
                    : Path.GetFileNameWithoutExtension(pf.FullFileName);
                string fileName = name + Path.GetExtension(pf.FullFileName);
                string targetFolder = GetTargetFolder(ei, folder, rootPath, folderStructure, name);
                return new List<PublishFile>
                {
                    new PublishFile(Path.Combine(targetFolder, fileName), pf.TargetType, pf.PublishModuleType)
                    {
                        SourceEntity = pf.SourceEntity,
                        PublishingSettingConfig = pf.PublishingSettingConfig,
                        PublishedFile = pf.PublishedFile,
                    }
                };
            }
            catch (Exception ex)
            {
                throw new Exception($"{GetType().Name}/{MethodBase.GetCurrentMethod().Name}: {ex.Message}", ex);
            }
        }

        /// <summary>
        /// The file name without extension: the name parts joined in order, or the name of the
        /// published file when no part is configured. Characters not allowed in file names become the
        /// Behaviours' replacement string when ReplaceIllegalCharacters is on, and stay when it is off.
        /// </summary>
        private string GetFileName(Namings namings, PublishingModuleConfiguration pmc, EntityItem ei, EntityItem sourceEntity, List<PropInst> fileProps, List<PropInst> itemProps)
        {
            var name = new StringBuilder();
            if (namings?.Name != null)
            {
                foreach (NamingItem ni in namings.Name)
                {
                    string part = GetNamePart(ni, pmc, ei, sourceEntity, ref fileProps, ref itemProps);
                    ni.ReplaceItems?.Where(r => !string.IsNullOrEmpty(r.OldValue)).ToList().ForEach(r => part = part.Replace(r.OldValue, r.NewValue));
                    name.Append(part);
                }
            }

            string retval = name.Length > 0 ? name.ToString() : Path.GetFileNameWithoutExtension(ei.Name);
            BehavioursConfiguration behaviours = VPCCore.Config.Behaviours;
            if (behaviours.ReplaceIllegalCharacters)
            {
                Path.GetInvalidFileNameChars().ToList().ForEach(c => retval = retval.Replace(c.ToString(), behaviours.ReplacementString));
            }
            return retval;
        }

        private string GetNamePart(NamingItem ni, PublishingModuleConfiguration pmc, EntityItem ei, EntityItem sourceEntity, ref List<PropInst> fileProps, ref List<PropInst> itemProps)
        {
            switch (ni.NamingType)
            {
                case NamingTypes.ByCustomNaming:
                    return ni.CustomProjectName?.Value ?? string.Empty;
                case NamingTypes.ByVaultProperty:
                    return GetPropertyValue(ni.PropertyProjectName, ei, sourceEntity, ref fileProps, ref itemProps);
                case NamingTypes.ByEntityPropInstance:
                    return ni.EntityName.GetNamingInString;
                case NamingTypes.ByNumberingScheme:
                    return VPCCore.NumberingServices.GenerateNumbers(ni.NumberingScheme).FirstOrDefault() ?? string.Empty;
                case NamingTypes.ByInventorRaster:
                    switch (ni.InventorRasterName.InventorRasterNamingType)
                    {
                        case InventorRasterNamingTypes.ByResolution:
                            return (pmc?.BaseSpecificConfig as InventorRasterSpecificConfiguration)?.Resolution?.ToString() ?? string.Empty;
                        case InventorRasterNamingTypes.ByNumberOfSheet:
                            return PublishersKeyWords.TemporaryInventorDrawingNumberOfSheet;
                        case InventorRasterNamingTypes.ByNameOfSheet:
                            return PublishersKeyWords.TemporaryInventorDrawingNameOfSheet;
                        default:
                            return string.Empty;
                    }
                case NamingTypes.ByInventorDrawingSheet:
                    switch (ni.InventorDrawingSheetName.InventorSheetNamingType)
                    {
                        case InventorDrawingSheetNamingTypes.ByNumberOfSheet:
                            return PublishersKeyWords.TemporaryInventorDrawingNumberOfSheet;
                        case InventorDrawingSheetNamingTypes.ByNameOfSheet:
                            return PublishersKeyWords.TemporaryInventorDrawingNameOfSheet;
                        default:
                            return string.Empty;
                    }
                case NamingTypes.ByEplan:
                    return ei.RevisionIndex;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// The value of a file property of the published file, or of an item property of the
        /// source item, formatted by the chosen date format.
        /// </summary>
        private string GetPropertyValue(PropertyNamingItem pni, EntityItem ei, EntityItem sourceEntity, ref List<PropInst> fileProps, ref List<PropInst> itemProps)
        {
            if (pni?.Property?.VdfProperty == null)
                return string.Empty;

            List<PropInst> props;
            if (pni.EntityClassId == EntityClassIds.Item)
            {
                // A file published for itself has no item, so item properties give nothing.
                if (sourceEntity?.EntityClassId != EntityClassIds.Item)
                    return string.Empty;
                props = itemProps = itemProps ?? VPCCore.VaultPropertiesServices.GetPropertyValuesByVdfEntity(sourceEntity.VdfEntity);
            }
            else
            {
                props = fileProps = fileProps ?? VPCCore.VaultPropertiesServices.GetPropertyValuesByVdfEntity(ei.VdfEntity);
            }

            object value = props?.Find(p => p.PropDefId == pni.Property.VdfProperty.Id)?.Val;
            if (value is DateTime date && pni.DateFormat != null)
                return pni.DateFormat.ConversionDateFormat.ToDateFormatString(date);
            return value?.ToString() ?? string.Empty;
        }

        /// <summary>
        /// The folder of an out-of-Vault target: the root, laid out by FilePathBuilder.
        /// </summary>
        private string GetTargetFolder(EntityItem ei, EntityItem folder, string rootPath, TargetStructure folderStructure, string fileName)
        {
            string number = null;
            string fullPath = null;
            if (folderStructure == TargetStructure.EcoNumber)
                number = VPCCore.ChangeOrderServices.GetLastChangeOrderItemByFileEntity(ei.VdfEntity)?.Name;
            if (folderStructure == TargetStructure.FolderHirearchy)
                fullPath = GetVaultFolderFullName(ei, folder);
            return Builder.GetPath(folderStructure, rootPath, fileName, number, fullPath);
        }

        /// <summary>
        /// The Vault path of the folder holding the file, such as "$/Designs/Parts".
        /// </summary>
        private string GetVaultFolderFullName(EntityItem ei, EntityItem folder)
        {
            folder = folder ?? VPCCore.FolderServices.GetFolderEntityItemByFileEntity(ei.VdfEntity);
            return (folder?.VdfEntity as VdfFolder)?.FullName ?? "$";
        }
    }
}
