/*
 * Holds the settings for turning Inventor drawings into DWG or DXF files and derives three values
 * from the single target version in AutoCadDwgDxfVersionConfig. GetExtension maps that target to
 * .dwg or .dxf, IsAutoCadMechanical separates the am-prefixed targets from the rest, and
 * AutoCadDwgDxfVersion turns the target into version text. All three read the target through a
 * null-conditional, so a missing version configuration reaches their default branch.
 * OptionsFullFileName places an Options.ini file in the root temporary folder given by
 * FolderLibrary.
 */
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Services;
using System;
using System.IO;
using System.Xml.Serialization;

namespace EVBERA.VaultPublisherConfiguration.CentralConfig
{
    public class InventorDrawingToAutoCadSpecificConfiguration : BaseInventorSpecificConfiguration, ICloneable
    {
        #region KONSTRUKTOR

        public InventorDrawingToAutoCadSpecificConfiguration() : base(PublishModuleTypes.InventorDrawingToAutoCad)
        {
            // Both AutoCadDwgDxfVersionConfig and InventorDwgDxfOption are created below, so
            // neither is null on a fresh instance, whichever DwgDxfPublicationConfigMethods value
            // is set later.
            DwgDxfPublicationConfigMethods = DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion;
            // Unlike the PDF modules, this module starts with one file per sheet.
            SheetAsSeparateFile = true;
            AutoCadDwgDxfVersionConfig = new AutoCadDwgDxfVersionConfiguration();
            InventorDwgDxfOption =  new InventorDwgDxfOptionConfiguration("");
        }

        #endregion

        #region METODY

        public object Clone()
        {
            // This is a shallow copy: the clone shares AutoCadDwgDxfVersionConfig and
            // InventorDwgDxfOption with the original. Changing the target version on one therefore
            // changes it on both.
            return MemberwiseClone();
        }

        #endregion

        #region VLASTNOSTI

        public DwgDxfPublicationConfigurationMethods DwgDxfPublicationConfigMethods { get; set; }
        /// <summary>
        /// Carries the target version that GetExtension, IsAutoCadMechanical and
        /// AutoCadDwgDxfVersion all switch on. If it is set to null, the first and last of these
        /// throw and the middle one returns false.
        /// </summary>
        public AutoCadDwgDxfVersionConfiguration AutoCadDwgDxfVersionConfig { get; set; }

        /// <summary>
        /// Maps the target version to a file extension: every am, ac and R14 value gives .dwg, and
        /// every DXF_V value gives .dxf. With a null version configuration the null-conditional
        /// yields a null nullable enum, which matches no case.
        /// </summary>
        public string GetExtension
        {
            get
            {
                switch (AutoCadDwgDxfVersionConfig?.TargetAutoCadDwgVersion)
                {
                    case AutoCadDwgSupportVersions.am6:
                    case AutoCadDwgSupportVersions.am2004:
                    case AutoCadDwgSupportVersions.am2005:
                    case AutoCadDwgSupportVersions.am2006:
                    case AutoCadDwgSupportVersions.am2007:
                    case AutoCadDwgSupportVersions.am2008:
                    case AutoCadDwgSupportVersions.am2009:
                    case AutoCadDwgSupportVersions.am2010:
                    case AutoCadDwgSupportVersions.am2011:
                    case AutoCadDwgSupportVersions.am2012:
                    case AutoCadDwgSupportVersions.am2013:
                    case AutoCadDwgSupportVersions.am2014:
                    case AutoCadDwgSupportVersions.am2015:
                    case AutoCadDwgSupportVersions.am2016:
                    case AutoCadDwgSupportVersions.am2018:
                    case AutoCadDwgSupportVersions.am2021:
                    case AutoCadDwgSupportVersions.am2022:
                    case AutoCadDwgSupportVersions.am2023:
                    case AutoCadDwgSupportVersions.am2024:
                    case AutoCadDwgSupportVersions.am2025:
                    case AutoCadDwgSupportVersions.R14:
                    case AutoCadDwgSupportVersions.ac2000:
                    case AutoCadDwgSupportVersions.ac2004:
                    case AutoCadDwgSupportVersions.ac2007:
                    case AutoCadDwgSupportVersions.ac2010:
                    case AutoCadDwgSupportVersions.ac2013:
                    case AutoCadDwgSupportVersions.ac2018:
                        return ".dwg";

                    case AutoCadDwgSupportVersions.DXF_V_R12:
                    case AutoCadDwgSupportVersions.DXF_V_2000:
                    case AutoCadDwgSupportVersions.DXF_V_2004:
                    case AutoCadDwgSupportVersions.DXF_V_2007:
                    case AutoCadDwgSupportVersions.DXF_V_2010:
                    case AutoCadDwgSupportVersions.DXF_V_2013:
                    case AutoCadDwgSupportVersions.DXF_V_2018:
                        return ".dxf";

                    // NA, a null version configuration and any unlisted value all land here.
                    // Throwing rather than returning a default means
                    // InventorDrawingToAutoCadConfiguration.GetPublishingExtension also throws for
                    // them.
                    default: throw new ArgumentOutOfRangeException();
                }
            }
        }

        /// <summary>
        /// Returns true only for the am values, such as am2018. The ac, R14 and DXF_V targets, NA
        /// and a null version configuration all return false without throwing.
        /// </summary>
        public bool IsAutoCadMechanical
        {
            get
            {
                switch (AutoCadDwgDxfVersionConfig?.TargetAutoCadDwgVersion)
                {
                    case AutoCadDwgSupportVersions.am6:
                    case AutoCadDwgSupportVersions.am2004:
                    case AutoCadDwgSupportVersions.am2005:
                    case AutoCadDwgSupportVersions.am2006:
                    case AutoCadDwgSupportVersions.am2007:
                    case AutoCadDwgSupportVersions.am2008:
                    case AutoCadDwgSupportVersions.am2009:
                    case AutoCadDwgSupportVersions.am2010:
                    case AutoCadDwgSupportVersions.am2011:
                    case AutoCadDwgSupportVersions.am2012:
                    case AutoCadDwgSupportVersions.am2013:
                    case AutoCadDwgSupportVersions.am2014:
                    case AutoCadDwgSupportVersions.am2015:
                    case AutoCadDwgSupportVersions.am2016:
                    case AutoCadDwgSupportVersions.am2018:
                    case AutoCadDwgSupportVersions.am2021:
                    case AutoCadDwgSupportVersions.am2022:
                    case AutoCadDwgSupportVersions.am2023:
                    case AutoCadDwgSupportVersions.am2024:
                    case AutoCadDwgSupportVersions.am2025:
                        return true;

                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Turns the target into version text, and DWG, ac and DXF targets of the same year share
        /// one string. For example, am2013, ac2013 and DXF_V_2013 all give 2013, while am6 gives 6,
        /// R14 gives R14 and DXF_V_R12 gives R12.
        /// </summary>
        public string AutoCadDwgDxfVersion
        {
            get
            {
                var returnValue = string.Empty;

                switch (AutoCadDwgDxfVersionConfig?.TargetAutoCadDwgVersion)
                {
                    // NA leaves the result as an empty string instead of throwing, which differs
                    // from GetExtension, where NA throws.
                    case AutoCadDwgSupportVersions.NA:
                        break;

                    case AutoCadDwgSupportVersions.R14:
                        returnValue = "R14";
                        break;

                    case AutoCadDwgSupportVersions.ac2000:
                    case AutoCadDwgSupportVersions.DXF_V_2000:
                        returnValue = "2000";
                        break;

                    case AutoCadDwgSupportVersions.am6:
                        returnValue = "6";
                        break;

                    case AutoCadDwgSupportVersions.am2004:
                    case AutoCadDwgSupportVersions.ac2004:
                    case AutoCadDwgSupportVersions.DXF_V_2004:
                        returnValue = "2004";
                        break;

                    case AutoCadDwgSupportVersions.am2005:
                        returnValue = "2005";
                        break;

                    case AutoCadDwgSupportVersions.am2006:
                        returnValue = "2006";
                        break;

                    case AutoCadDwgSupportVersions.am2007:
                    case AutoCadDwgSupportVersions.ac2007:
                    case AutoCadDwgSupportVersions.DXF_V_2007:
                        returnValue = "2007";
                        break;

                    case AutoCadDwgSupportVersions.am2008:
                        returnValue = "2008";
                        break;

                    case AutoCadDwgSupportVersions.am2009:
                        returnValue = "2009";
                        break;

                    case AutoCadDwgSupportVersions.am2010:
                    case AutoCadDwgSupportVersions.ac2010:
                    case AutoCadDwgSupportVersions.DXF_V_2010:
                        returnValue = "2010";
                        break;

                    case AutoCadDwgSupportVersions.am2011:
                        returnValue = "2011";
                        break;

                    case AutoCadDwgSupportVersions.am2012:
                        returnValue = "2012";
                        break;

                    case AutoCadDwgSupportVersions.am2013:
                    case AutoCadDwgSupportVersions.ac2013:
                    case AutoCadDwgSupportVersions.DXF_V_2013:
                        returnValue = "2013";
                        break;

                    case AutoCadDwgSupportVersions.am2014:
                        returnValue = "2014";
                        break;

                    case AutoCadDwgSupportVersions.am2015:
                        returnValue = "2015";
                        break;

                    case AutoCadDwgSupportVersions.am2016:
                        returnValue = "2016";
                        break;

                    case AutoCadDwgSupportVersions.am2018:
                    case AutoCadDwgSupportVersions.ac2018:
                    case AutoCadDwgSupportVersions.DXF_V_2018:
                        returnValue = "2018";
                        break;

                    case AutoCadDwgSupportVersions.am2021:
                        returnValue = "2021";
                        break;

                    case AutoCadDwgSupportVersions.am2022:
                        returnValue = "2022";
                        break;

                    case AutoCadDwgSupportVersions.am2023:
                        returnValue = "2023";
                        break;

                    case AutoCadDwgSupportVersions.am2024:
                        returnValue = "2024";
                        break;

                    case AutoCadDwgSupportVersions.am2025:
                        returnValue = "2025";
                        break;

                    case AutoCadDwgSupportVersions.DXF_V_R12:
                        returnValue = "R12";
                        break;

                    // Reached for a null version configuration or any value not listed above, and
                    // it throws rather than returning the empty string.
                    default: throw new ArgumentOutOfRangeException();
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Created in the constructor, so it is non-null on a fresh instance. Clone shares this
        /// object with the original.
        /// </summary>
        public InventorDwgDxfOptionConfiguration InventorDwgDxfOption { get; set; }

        /// <summary>
        /// The path uses no instance data, so every instance gets the same Options.ini name inside
        /// the root temporary folder. It is recombined on each read.
        /// </summary>
        public string OptionsFullFileName
        {
            get { return Path.Combine(FolderLibrary.GetRootTempFolder, "Options.ini"); }
        }

        #endregion
    }
}
