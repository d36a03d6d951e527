/*
 * Groups the publishing module configurations of one entity class into one list per module type.
 * AddConfig and RemoveConfig pick the list from the config's PublishModuleType.
 * AllPublishingModuleConfigurations joins every list into a new list on each read, and the two Get
 * methods filter that joined list. Clone is memberwise, so a clone shares its lists and
 * PublishCommandConfig with the original, and AddConfig on either one shows up in both. Any
 * failure inside the public and internal methods is rethrown as a plain Exception built from a
 * resource message, the class name, the method name and the original message.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Connectivity.WebServices;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class EntityTypeConfiguration : ICloneable
    {
        #region Public constructors

        /// <summary>
        /// The entity class defaults to NA. Every per-type list starts empty so that AddConfig and
        /// the joined view do not meet a null list, unless a caller later assigns null through a
        /// setter.
        /// </summary>
        public EntityTypeConfiguration(Enums.EntityClassIds entityClassId = Enums.EntityClassIds.NA)
        {
            EntityClassId = entityClassId;
            Guid = string.Empty;
            // PublishCommandConfig starts as a fresh instance, never null, until a caller replaces
            // it.
            PublishCommandConfig = new PublishCommandConfiguration();
            AutoCadDwgs = new List<PublishingModuleConfiguration>();
            AutoCadPdfs = new List<PublishingModuleConfiguration>();
            AutoCadRasters = new List<PublishingModuleConfiguration>();
            InventorDrawingToAutoCads = new List<PublishingModuleConfiguration>();
            InventorDxfs = new List<PublishingModuleConfiguration>();
            InventorPdfs = new List<PublishingModuleConfiguration>();
            InventorRasters = new List<PublishingModuleConfiguration>();
            InventorSats = new List<PublishingModuleConfiguration>();
            InventorSteps = new List<PublishingModuleConfiguration>();
            InventorGeos = new List<PublishingModuleConfiguration>();
            Inventor3dPdfs = new List<PublishingModuleConfiguration>();
            InventorStls = new List<PublishingModuleConfiguration>();
            InventorJts = new List<PublishingModuleConfiguration>();
            InventorBoms = new List<PublishingModuleConfiguration>();
            OfficePdfs = new List<PublishingModuleConfiguration>();
            Eplans = new List<PublishingModuleConfiguration>();
            CopyNativeFiles = new List<PublishingModuleConfiguration>();
            PublishingVisualizations = new List<PublishingModuleConfiguration>();
            PublishingThumbnails = new List<PublishingModuleConfiguration>();
            UpdateVisualisations = new List<PublishingModuleConfiguration>();
        }

        #endregion Public constructors

        #region Public properties

        public Enums.EntityClassIds EntityClassId { get; set; }

        public string Guid { get; set; }

        public PublishCommandConfiguration PublishCommandConfig { get; set; }

        public List<PublishingModuleConfiguration> AutoCadPdfs { get; set; }

        public List<PublishingModuleConfiguration> AutoCadDwgs { get; set; }

        public List<PublishingModuleConfiguration> AutoCadRasters { get; set; }

        public List<PublishingModuleConfiguration> InventorPdfs { get; set; }

        public List<PublishingModuleConfiguration> InventorDxfs { get; set; }

        public List<PublishingModuleConfiguration> InventorSteps { get; set; }

        public List<PublishingModuleConfiguration> InventorSats { get; set; }

        public List<PublishingModuleConfiguration> InventorRasters { get; set; }

        public List<PublishingModuleConfiguration> InventorDrawingToAutoCads { get; set; }

        public List<PublishingModuleConfiguration> InventorGeos { get; set; }

        public List<PublishingModuleConfiguration> Inventor3dPdfs { get; set; }

        public List<PublishingModuleConfiguration> InventorStls { get; set; }

        public List<PublishingModuleConfiguration> InventorJts { get; set; }

        public List<PublishingModuleConfiguration> InventorBoms { get; set; }

        public List<PublishingModuleConfiguration> OfficePdfs { get; set; }

        public List<PublishingModuleConfiguration> Eplans { get; set; }

        public List<PublishingModuleConfiguration> CopyNativeFiles { get; set; }

        public List<PublishingModuleConfiguration> UpdateVisualisations { get; set; }

        public List<PublishingModuleConfiguration> PublishingVisualizations { get; set; }

        public List<PublishingModuleConfiguration> PublishingThumbnails { get; set; }

        /// <summary>
        /// Rebuilt on each read, so every get costs a full concatenation. Adding to or removing
        /// from the returned list does not change the per-type lists; use AddConfig and
        /// RemoveConfig for that.
        /// </summary>
        public List<PublishingModuleConfiguration> AllPublishingModuleConfigurations { get { return GetAllPublishingModuleConfigurations(); } }

        #endregion Public properties

        #region Public methods

        /// <summary>
        /// Memberwise copy: the clone holds the same List instances as the original, not copies of
        /// them.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// The join order is fixed: AutoCAD lists first, then the Inventor lists, then Office,
        /// Eplan, native-file copies, visualizations, thumbnails and visualisation updates. This
        /// order is not the order in which the properties are declared, and it is the order every
        /// caller of AllPublishingModuleConfigurations sees. AddRange throws if any list has been
        /// set to null.
        /// </summary>
        private List<PublishingModuleConfiguration> GetAllPublishingModuleConfigurations()
        {
            var retval = new List<PublishingModuleConfiguration>();

            retval.AddRange(AutoCadDwgs);
            retval.AddRange(AutoCadPdfs);
            retval.AddRange(AutoCadRasters);
            retval.AddRange(InventorDrawingToAutoCads);
            retval.AddRange(InventorDxfs);
            retval.AddRange(InventorPdfs);
            retval.AddRange(InventorRasters);
            retval.AddRange(InventorSats);
            retval.AddRange(InventorSteps);
            retval.AddRange(InventorGeos);
            retval.AddRange(Inventor3dPdfs);
            retval.AddRange(InventorStls);
            retval.AddRange(InventorJts);
            retval.AddRange(InventorBoms);
            retval.AddRange(OfficePdfs);
            retval.AddRange(Eplans);
            retval.AddRange(CopyNativeFiles);
            retval.AddRange(PublishingVisualizations);
            retval.AddRange(PublishingThumbnails);
            retval.AddRange(UpdateVisualisations);

            return retval;
        }

        /// <summary>
        /// First keeps the configs whose PublishModuleType equals pm, then, when names are given,
        /// keeps only those whose DisplayName matches one of the names, ignoring case under the
        /// invariant culture. Each config that is dropped by name is logged at Verbose level. For
        /// example, with names ["pdf a"] and InventorPdf configs "PDF A" and "PDF B", the result is
        /// ["PDF A"] and "PDF B" is logged. A null or empty names list returns every config of that
        /// type. vpcCore is used only to log a dropped config.
        /// </summary>
        public List<PublishingModuleConfiguration> GetBaseEntityConfigsByPublishingModule(PublisherConfigurationCore vpcCore, Enums.PublishModuleTypes pm, List<string> publisherConfigNames = null)
        {
            var retval = new List<PublishingModuleConfiguration>();
            try
            {
                //first select all entities of the configured publishing module
                var baseEntityConfigurations = AllPublishingModuleConfigurations.Where((c) => c.PublishModuleType == pm);

                //process these entities with configuration names
                if (baseEntityConfigurations == null) return retval;

                // The name filter applies only when the list exists and has at least one entry.
                // Otherwise the else branch returns the configs unfiltered.
                if (publisherConfigNames != null && publisherConfigNames.Any())
                {
                    foreach (var beg in baseEntityConfigurations)
                    {
                        if (publisherConfigNames.Exists(d => d.Equals(beg.DisplayName, StringComparison.InvariantCultureIgnoreCase)))
                        {
                            retval.Add(beg);
                        }
                        else
                        {
                            vpcCore.VPLogger.Log(string.Format(Properties.Resources.ConfigurationIsNotRequired, beg.DisplayName), System.Diagnostics.TraceLevel.Verbose);
                        }
                    }
                }
                else
                {
                    // Materializes the Where query. In both branches the result keeps the join
                    // order.
                    retval = baseEntityConfigurations.ToList();
                }

                return retval;
            }
            catch (Exception ex)
            {
                // Only the message of the caught exception is carried into the new one.
                throw new Exception(string.Format(Properties.Resources.ErrorReturningModuleConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        public List<PublishingModuleConfiguration> GetEnabledBaseEntityConfigs()
        {
            try
            {
                // Returns every config with Enable set to true, across all module types, in join
                // order. The result is a new list each time.
                return AllPublishingModuleConfigurations.Where((c) => c.Enable).ToList();
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorReturningModuleConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Appends config to the list that matches its PublishModuleType. A type with no case here
        /// is ignored without error. There is no duplicate check, so adding the same config twice
        /// lists it twice. A null config throws inside the try and is rethrown as the wrapped
        /// Exception.
        /// </summary>
        internal void AddConfig(PublishingModuleConfiguration config)
        {
            try
            {
                switch (config.PublishModuleType)
                {
                    case Enums.PublishModuleTypes.AutoCadDwg:
                        AutoCadDwgs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.AutoCadPdf:
                        AutoCadPdfs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.AutoCadRaster:
                        AutoCadRasters.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorDrawingToAutoCad:
                        InventorDrawingToAutoCads.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorDxf:
                        InventorDxfs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorPdf:
                        InventorPdfs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorRaster:
                        InventorRasters.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorSat:
                        InventorSats.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorStep:
                        InventorSteps.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorGeo:
                        InventorGeos.Add(config);
                        break;

                    case Enums.PublishModuleTypes.Inventor3dPdf:
                        Inventor3dPdfs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorStl:
                        InventorStls.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorJt:
                        InventorJts.Add(config);
                        break;

                    case Enums.PublishModuleTypes.InventorBom:
                        InventorBoms.Add(config);
                        break;

                    case Enums.PublishModuleTypes.OfficePdf:
                        OfficePdfs.Add(config);
                        break;

                    case Enums.PublishModuleTypes.Eplan:
                        Eplans.Add(config);
                        break;

                    case Enums.PublishModuleTypes.CopyNativeFiles:
                        CopyNativeFiles.Add(config);
                        break;

                    case Enums.PublishModuleTypes.UpdateVisualization:
                        UpdateVisualisations.Add(config);
                        break;

                    case Enums.PublishModuleTypes.PublishingThumbnail:
                        PublishingThumbnails.Add(config);
                        break;

                    case Enums.PublishModuleTypes.PublishingVisualization:
                        PublishingVisualizations.Add(config);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorAddingModuleConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        /// <summary>
        /// Removes the first occurrence of config from the list chosen by its current
        /// PublishModuleType. If that type was changed after the config was added, the wrong list
        /// is searched and nothing is removed. List.Remove compares with Equals, and a config that
        /// is not found leaves every list unchanged.
        /// </summary>
        internal void RemoveConfig(PublishingModuleConfiguration config)
        {
            try
            {
                switch (config.PublishModuleType)
                {
                    case Enums.PublishModuleTypes.AutoCadDwg:
                        AutoCadDwgs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.AutoCadPdf:
                        AutoCadPdfs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.AutoCadRaster:
                        AutoCadRasters.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorDrawingToAutoCad:
                        InventorDrawingToAutoCads.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorDxf:
                        InventorDxfs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorPdf:
                        InventorPdfs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorRaster:
                        InventorRasters.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorSat:
                        InventorSats.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorStep:
                        InventorSteps.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorGeo:
                        InventorGeos.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorStl:
                        InventorStls.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorJt:
                        InventorJts.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.InventorBom:
                        InventorBoms.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.Inventor3dPdf:
                        Inventor3dPdfs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.OfficePdf:
                        OfficePdfs.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.Eplan:
                        Eplans.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.CopyNativeFiles:
                        CopyNativeFiles.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.UpdateVisualization:
                        UpdateVisualisations.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.PublishingThumbnail:
                        PublishingThumbnails.Remove(config);
                        break;

                    case Enums.PublishModuleTypes.PublishingVisualization:
                        PublishingVisualizations.Remove(config);
                        break;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Properties.Resources.ErrorAddingModuleConfiguration, GetType().Name, System.Reflection.MethodBase.GetCurrentMethod().Name, ex.Message));
            }
        }

        #endregion Public methods
    }//end of class
}//end of namespace
