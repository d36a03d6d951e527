/*
 * Converts between the configuration enums for drawing publication and their display strings, in
 * both directions. Each GetDescription overload maps an enum member to text, either a literal or a
 * value read from Properties.Resources, and throws for any value its switch does not list. Each
 * matching To… string extension parses text back by comparing it, ordinal and case-insensitive,
 * against the GetDescription output of every member except NA. Text that matches nothing parses to
 * NA. Because parsing calls GetDescription at run time, the two directions stay in step as long as
 * every member's text is distinct.
 */
using System;
using EVBERA.VaultPublisherConfiguration.Enums;

namespace EVBERA.VaultPublisherConfiguration
{
    public static partial class Extensions
    {
        /// <summary>
        /// Return description of the AutoCadDwgSupportVersions
        /// </summary>
        /// <param name="value">The AutoCadDwgSupportVersions. <see cref="AutoCadDwgSupportVersions"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this AutoCadDwgSupportVersions value)
        {
            // Each listed member maps to one fixed string, and the parser below compares against
            // these same strings, so editing a literal here changes which input text parses to
            // that member.
            switch (value)
            {
                // NA is the only case here that reads its text from the resources; every other
                // case in this switch returns a literal.
                case AutoCadDwgSupportVersions.NA:
                    return Properties.Resources.NotAType;
                // The AutoCAD Mechanical texts all share the prefix "AutoCAD Mechanical " followed
                // by the release, for example am2010 gives "AutoCAD Mechanical 2010".
                case AutoCadDwgSupportVersions.am6:
                    return "AutoCAD Mechanical 6";
                case AutoCadDwgSupportVersions.am2004:
                    return "AutoCAD Mechanical 2004";
                case AutoCadDwgSupportVersions.am2005:
                    return "AutoCAD Mechanical 2005";
                case AutoCadDwgSupportVersions.am2006:
                    return "AutoCAD Mechanical 2006";
                case AutoCadDwgSupportVersions.am2007:
                    return "AutoCAD Mechanical 2007";
                case AutoCadDwgSupportVersions.am2008:
                    return "AutoCAD Mechanical 2008";
                case AutoCadDwgSupportVersions.am2009:
                    return "AutoCAD Mechanical 2009";
                case AutoCadDwgSupportVersions.am2010:
                    return "AutoCAD Mechanical 2010";
                case AutoCadDwgSupportVersions.am2011:
                    return "AutoCAD Mechanical 2011";
                case AutoCadDwgSupportVersions.am2012:
                    return "AutoCAD Mechanical 2012";
                case AutoCadDwgSupportVersions.am2013:
                    return "AutoCAD Mechanical 2013";
                case AutoCadDwgSupportVersions.am2014:
                    return "AutoCAD Mechanical 2014";
                case AutoCadDwgSupportVersions.am2015:
                    return "AutoCAD Mechanical 2015";
                case AutoCadDwgSupportVersions.am2016:
                    return "AutoCAD Mechanical 2016";
                // Only members that have a case here have text; any other value of the enum falls
                // to the default branch and throws.
                case AutoCadDwgSupportVersions.am2018:
                    return "AutoCAD Mechanical 2018";
                case AutoCadDwgSupportVersions.am2021:
                    return "AutoCAD Mechanical 2021";
                case AutoCadDwgSupportVersions.am2022:
                    return "AutoCAD Mechanical 2022";
				// These three cases follow the same "AutoCAD Mechanical <year>" pattern and have
				// matching branches at the end of the am section of the parser.
				case AutoCadDwgSupportVersions.am2023:
                    return "AutoCAD Mechanical 2023";
				case AutoCadDwgSupportVersions.am2024:
                    return "AutoCAD Mechanical 2024";
				case AutoCadDwgSupportVersions.am2025:
                    return "AutoCAD Mechanical 2025";
                // One member stands for three releases combined in a single slash-separated
                // string, so the parser accepts only that exact combined text and not "R14" alone.
                case AutoCadDwgSupportVersions.R14:
                    return "R14/LT98/LT97";
                // Plain AutoCAD texts are "AutoCAD " plus the year. They stay distinct from the
                // Mechanical texts because the Mechanical ones carry the extra word.
                case AutoCadDwgSupportVersions.ac2000:
                    return "AutoCAD 2000";
                case AutoCadDwgSupportVersions.ac2004:
                    return "AutoCAD 2004";
                case AutoCadDwgSupportVersions.ac2007:
                    return "AutoCAD 2007";
                case AutoCadDwgSupportVersions.ac2010:
                    return "AutoCAD 2010";
                case AutoCadDwgSupportVersions.ac2013:
                    return "AutoCAD 2013";
                case AutoCadDwgSupportVersions.ac2018:
                    return "AutoCAD 2018";
                // DXF texts end in " DXF", so "AutoCAD 2004 DXF" and "AutoCAD 2004" are different
                // strings, and whole-string equality in the parser keeps them apart.
                case AutoCadDwgSupportVersions.DXF_V_R12:
                    return "AutoCAD R12/LT2 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2000:
                    return "AutoCAD 2000 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2004:
                    return "AutoCAD 2004 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2007:
                    return "AutoCAD 2007 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2010:
                    return "AutoCAD 2010 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2013:
                    return "AutoCAD 2013 DXF";
                case AutoCadDwgSupportVersions.DXF_V_2018:
                    return "AutoCAD 2018 DXF";
                // A value outside the listed cases, such as an integer cast to the enum, gets no
                // text. Callers, including the parser through its comparisons, will see this
                // exception.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return AutoCadDwgSupportVersions by description
        /// </summary>
        /// <param name="value">The description of AutoCadDwgSupportVersions</param>
        /// <returns>AutoCadDwgSupportVersions <see cref="AutoCadDwgSupportVersions"/></returns>
        public static AutoCadDwgSupportVersions ToAutoCadDwgSupportVersions(this string value)
        {
            // NA is the fallback result, returned when the text matches no member's description.
            // Empty text also ends up here.
            AutoCadDwgSupportVersions result = AutoCadDwgSupportVersions.NA;

            // This test stands apart from the else-if chain below, so the chain still runs after
            // an R14 match. Because "R14/LT98/LT97" equals no other description, result stays R14.
            if (value.Equals(AutoCadDwgSupportVersions.R14.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.R14;
            }

            // From here on, the first branch whose description equals the input wins and the rest
            // are skipped. Since all descriptions differ, the order of branches does not change
            // the outcome. A null input throws a NullReferenceException on the first Equals call,
            // because Equals is an instance method.
            if (value.Equals(AutoCadDwgSupportVersions.ac2000.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2000;

            }
            else if (value.Equals(AutoCadDwgSupportVersions.ac2004.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2004;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.ac2007.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2007;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.ac2010.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2010;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.ac2013.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2013;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.ac2018.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.ac2018;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am6.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am6;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2004.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2004;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2005.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2005;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2006.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2006;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2007.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2007;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2008.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2008;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2009.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2009;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2010.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2010;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2011.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2011;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2012.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2012;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2013.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2013;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2014.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2014;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2015.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2015;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2016.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2016;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2018.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2018;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2021.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2021;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.am2022.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2022;
            }
			else if (value.Equals(AutoCadDwgSupportVersions.am2023.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2023;
            }
			else if (value.Equals(AutoCadDwgSupportVersions.am2024.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2024;
            }
			else if (value.Equals(AutoCadDwgSupportVersions.am2025.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.am2025;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_R12.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_R12;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2000.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2000;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2004.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2004;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2007.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2007;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2010.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2010;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2013.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2013;
            }
            else if (value.Equals(AutoCadDwgSupportVersions.DXF_V_2018.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AutoCadDwgSupportVersions.DXF_V_2018;
            }

            // The result is never null and is never an exception for unknown text. Callers that
            // need to reject bad input must check for NA themselves.
            return result;
        }

        /// <summary>
        /// Return description of the RasterPublicationMethods
        /// </summary>
        /// <param name="value">The RasterPublicationMethods. <see cref="RasterPublicationMethods"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this RasterPublicationMethods value)
        {
            // Every text in this switch is read from Properties.Resources, so changing the
            // resource values changes both the displayed text and what the parser accepts.
            switch (value)
            {
                // NA shares the same resource text as the NA case of every other enum in this
                // class, so that text alone does not identify which enum it came from.
                case RasterPublicationMethods.NA:
                    return Properties.Resources.NotAType;
                // BitmapMethod maps to the screenshots text, not to a resource named after
                // bitmaps. The parser relies only on this mapping, not on the names.
                case RasterPublicationMethods.BitmapMethod:
                    return Properties.Resources.ScreenshotsMethod;
                // PdfMethod maps to the text for converting PDF output to a bitmap.
                case RasterPublicationMethods.PdfMethod:
                    return Properties.Resources.ConvertPdfToBitmap;
                // Values with no case throw instead of returning empty text.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return RasterPublicationMethods by description
        /// </summary>
        /// <param name="value">The description of RasterPublicationMethods</param>
        /// <returns>RasterPublicationMethods <see cref="RasterPublicationMethods"/></returns>
        public static RasterPublicationMethods ToRasterPublicationMethods(this string value)
        {
            // NA is returned when the text matches neither method. This includes the NA text
            // itself, because NA is never compared.
            RasterPublicationMethods result = RasterPublicationMethods.NA;

            // The comparison ignores case under ordinal rules, so any casing of the BitmapMethod
            // resource text parses to BitmapMethod.
            if (value.Equals(RasterPublicationMethods.BitmapMethod.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = RasterPublicationMethods.BitmapMethod;
            }
            else if (value.Equals(RasterPublicationMethods.PdfMethod.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = RasterPublicationMethods.PdfMethod;
            }

            // Only the two real methods or NA can come out of this parser.
            return result;
        }

        /// <summary>
        /// Return description of the RasterSourceDocumentTypes
        /// </summary>
        /// <param name="value">The RasterSourceDocumentTypes. <see cref="RasterSourceDocumentTypes"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this RasterSourceDocumentTypes value)
        {
            // Both real cases return resource text for the two kinds of source document. Raster
            // output can therefore start from either a drawing or a model.
            switch (value)
            {
                // NA text is shared with the other enums and is not parsed back to NA by
                // comparison; it simply matches nothing below.
                case RasterSourceDocumentTypes.NA:
                    return Properties.Resources.NotAType;
                // Drawing and Model must keep different resource texts. If they matched, the
                // parser would always return Drawing, the first branch.
                case RasterSourceDocumentTypes.Drawing:
                    return Properties.Resources.InventorDrawing;
                case RasterSourceDocumentTypes.Model:
                    return Properties.Resources.InventorModel;
                // Any value outside NA, Drawing and Model throws.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return RasterSourceDocumentTypes by description
        /// </summary>
        /// <param name="value">The description of RasterSourceDocumentTypes</param>
        /// <returns>RasterSourceDocumentTypes <see cref="RasterSourceDocumentTypes"/></returns>
        public static RasterSourceDocumentTypes ToRasterSourceDocumentTypes(this string value)
        {
            // The parser starts from NA, so text not equal to either resource value leaves NA.
            RasterSourceDocumentTypes result = RasterSourceDocumentTypes.NA;

            // Drawing is tested first, and if two texts were identical it would win. With distinct
            // texts the order has no effect.
            if (value.Equals(RasterSourceDocumentTypes.Drawing.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = RasterSourceDocumentTypes.Drawing;
            }
            else if (value.Equals(RasterSourceDocumentTypes.Model.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = RasterSourceDocumentTypes.Model;
            }

            // The returned value is always NA, Drawing or Model.
            return result;
        }

        /// <summary>
        /// Return description of the AddingEntitiesTypes
        /// </summary>
        /// <param name="value">The AddingEntitiesTypes. <see cref="AddingEntitiesTypes"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this AddingEntitiesTypes value)
        {
            // The three non-NA members select how entities are added: the entities themselves,
            // related entities, or the attachments of entities. Each maps to its own resource
            // text.
            switch (value)
            {
                case AddingEntitiesTypes.NA:
                    return Properties.Resources.NotAType;
                case AddingEntitiesTypes.AddEntities:
                    return Properties.Resources.AddEntities;
                case AddingEntitiesTypes.RelatedEntities:
                    return Properties.Resources.AddRelatedEntities;
                // EntitiesAttachments reads the resource entry whose name is spelled with a double
                // "s". The parser reaches it through this same call, so the two stay consistent.
                case AddingEntitiesTypes.EntitiesAttachments:
                    return Properties.Resources.AddEntitiessAttachments;
                // Unlisted values throw instead of getting text.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return AddingEntitiesTypes by description
        /// </summary>
        /// <param name="value">The description of AddingEntitiesTypes</param>
        /// <returns>AddingEntitiesTypes <see cref="AddingEntitiesTypes"/></returns>
        public static AddingEntitiesTypes ToAddingEntitiesTypes(this string value)
        {
            // NA is kept when no branch matches, for example for empty text.
            AddingEntitiesTypes result = AddingEntitiesTypes.NA;

            // The branches are tested in declaration order, and each compares whole strings
            // ignoring case.
            if (value.Equals(AddingEntitiesTypes.AddEntities.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AddingEntitiesTypes.AddEntities;
            }
            else if (value.Equals(AddingEntitiesTypes.RelatedEntities.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AddingEntitiesTypes.RelatedEntities;
            }
            else if (value.Equals(AddingEntitiesTypes.EntitiesAttachments.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = AddingEntitiesTypes.EntitiesAttachments;
            }

            // Only AddEntities, RelatedEntities, EntitiesAttachments or NA can be returned.
            return result;
        }

        /// <summary>
        /// Return description of the CustomProcessTypes
        /// </summary>
        /// <param name="value">The CustomProcessTypes. <see cref="CustomProcessTypes"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this CustomProcessTypes value)
        {
            // The five process kinds each get a resource text. They differ by stage (pre, main or
            // post) and by scope (application or job).
            switch (value)
            {
                case CustomProcessTypes.NA:
                    return Properties.Resources.NotAType;
                // The application stage has three members: pre-process, the main process, and
                // post-process.
                case CustomProcessTypes.PreProcessApplication:
                    return Properties.Resources.PreApplicationsProcesses;
                case CustomProcessTypes.ApplicationProcess:
                    return Properties.Resources.ApplicationProcesses;
                case CustomProcessTypes.PostProcessApplication:
                    return Properties.Resources.PostApplicationsProcesses;
                // The job stage has only pre and post members; there is no main job member in this
                // enum.
                case CustomProcessTypes.PreProcessJob:
                    return Properties.Resources.PreJobsProcesses;
                case CustomProcessTypes.PostProcessJob:
                    return Properties.Resources.PostJobsProcesses;
                // Any other value throws.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return CustomProcessTypes by description
        /// </summary>
        /// <param name="value">The description of CustomProcessTypes</param>
        /// <returns>CustomProcessTypes <see cref="CustomProcessTypes"/></returns>
        public static CustomProcessTypes ToCustomProcessTypes(this string value)
        {
            // The parser defaults to NA so that unrecognised text never throws.
            CustomProcessTypes result = CustomProcessTypes.NA;

            // Five comparisons follow, one per non-NA member and in the same order as the switch.
            // The first match ends the chain.
            if (value.Equals(CustomProcessTypes.PreProcessApplication.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = CustomProcessTypes.PreProcessApplication;
            }
            else if (value.Equals(CustomProcessTypes.ApplicationProcess.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = CustomProcessTypes.ApplicationProcess;
            }
            else if (value.Equals(CustomProcessTypes.PostProcessApplication.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = CustomProcessTypes.PostProcessApplication;
            }
            else if (value.Equals(CustomProcessTypes.PreProcessJob.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = CustomProcessTypes.PreProcessJob;
            }
            else if (value.Equals(CustomProcessTypes.PostProcessJob.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = CustomProcessTypes.PostProcessJob;
            }

            // The result always corresponds to one of the texts compared above, or is NA.
            return result;
        }

        /// <summary>
        /// Return description of the InventorViewTypes
        /// </summary>
        /// <param name="value">The InventorViewTypes. <see cref="InventorViewTypes"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this InventorViewTypes value)
        {
            // Seven camera views are mapped, each to its own resource text. The parser can only
            // tell them apart if all seven texts differ.
            switch (value)
            {
                case InventorViewTypes.NA:
                    return Properties.Resources.NotAType;
                // Iso uses a resource entry whose name ties it to the program's F4 isometric view;
                // the returned text comes from the resources.
                case InventorViewTypes.Iso:
                    return Properties.Resources.IsoViewF4ViewInInventor;
                case InventorViewTypes.Front:
                    return Properties.Resources.FrontView;
                case InventorViewTypes.Top:
                    return Properties.Resources.TopView;
                case InventorViewTypes.Bottom:
                    return Properties.Resources.BottomView;
                case InventorViewTypes.Back:
                    return Properties.Resources.BackView;
                case InventorViewTypes.Left:
                    return Properties.Resources.LeftView;
                case InventorViewTypes.Right:
                    return Properties.Resources.RightView;
                // Values with no case, including any added later without a case here, throw.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return InventorViewTypes by description
        /// </summary>
        /// <param name="value">The description of InventorViewTypes</param>
        /// <returns>InventorViewTypes <see cref="InventorViewTypes"/></returns>
        public static InventorViewTypes ToInventorViewTypes(this string value)
        {
            // NA is returned for text that names none of the seven views.
            InventorViewTypes result = InventorViewTypes.NA;

            // Each branch compares the full text, ignoring case. For example, the Front text in
            // upper case still parses to Front.
            if (value.Equals(InventorViewTypes.Iso.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Iso;
            }
            else if (value.Equals(InventorViewTypes.Front.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Front;
            }
            else if (value.Equals(InventorViewTypes.Top.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Top;
            }
            else if (value.Equals(InventorViewTypes.Bottom.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Bottom;
            }
            else if (value.Equals(InventorViewTypes.Back.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Back;
            }
            else if (value.Equals(InventorViewTypes.Left.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Left;
            }
            else if (value.Equals(InventorViewTypes.Right.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = InventorViewTypes.Right;
            }

            // The result is one of the seven views or NA, and never null.
            return result;
        }

        /// <summary>
        /// Return description of the DwgDxfPublicationConfigurationMethods
        /// </summary>
        /// <param name="value">The DwgDxfPublicationConfigurationMethods. <see cref="DwgDxfPublicationConfigurationMethods"/></param>
        /// <returns>Description</returns>
        public static string GetDescription(this DwgDxfPublicationConfigurationMethods value)
        {
            // The two configuration methods use literal strings, like the AutoCAD version texts
            // above and unlike the resource-based enums.
            switch (value)
            {
                case DwgDxfPublicationConfigurationMethods.NA:
                    return Properties.Resources.NotAType;
                // AutoCadDwgSupportVersion selects configuring by target DWG/DXF version, the
                // choice that the AutoCadDwgSupportVersions descriptions above provide.
                case DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion:
                    return "AutoCAD DWG / DXF version";
                case DwgDxfPublicationConfigurationMethods.Optimalization:
                    return "Advanced optimalization";
                // Unlisted values throw.
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }

        /// <summary>
        /// Return DwgDxfPublicationConfigurationMethods by description
        /// </summary>
        /// <param name="value">The description of DwgDxfPublicationConfigurationMethods</param>
        /// <returns>DwgDxfPublicationConfigurationMethods <see cref="DwgDxfPublicationConfigurationMethods"/></returns>
        public static DwgDxfPublicationConfigurationMethods ToDwgDxfPublicationConfigurationMethods(this string value)
        {
            // The parser defaults to NA, so only the exact literal texts, in any casing, select a
            // method.
            DwgDxfPublicationConfigurationMethods result = DwgDxfPublicationConfigurationMethods.NA;

            // "autocad dwg / dxf version" matches here, ignoring case. The spaces around the slash
            // must be present, because the comparison is on the whole string.
            if (value.Equals(DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = DwgDxfPublicationConfigurationMethods.AutoCadDwgSupportVersion;
            }
            else if (value.Equals(DwgDxfPublicationConfigurationMethods.Optimalization.GetDescription(), StringComparison.OrdinalIgnoreCase))
            {
                result = DwgDxfPublicationConfigurationMethods.Optimalization;
            }

            // Returns AutoCadDwgSupportVersion, Optimalization or NA.
            return result;
        }
    }
}
