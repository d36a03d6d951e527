using EVBERA.InventorPublisher.Properties;
using System;
using System.Globalization;
using System.IO;

namespace EVBERA.InventorPublisher.Dxf
{
    /// <summary>
    /// Has only static members and keeps no state between calls, so each parse starts from its own
    /// locals.
    /// </summary>
    internal class DxfParser
    {
        #region [  Methods   ]
        /// <summary>
        /// Method parse input string settings.
        /// </summary>
        /// <param name="dxfOptions">An input string</param>
        /// <returns>An output string with query defined settings</returns>
        internal static string GetParsesOption(string dxfOptions)
        {
            // Any failure inside, including the ArgumentNullException that StringReader throws for
            // a null input, is rethrown as a new Exception whose text carries only the original
            // message.
            try
            {
                #region [  Variables definition   ]
                // get settings customize file
                string customizedFile = "";


                // set default value 
                bool useCustomizeFile = false;

                // 0 - tangent lines
                // 1 - bend lines 
                // 2 - rear bend lines
                // 3 - tool center lines
                // 4 - rear tool center
                // 5 - middle of the arcs 
                // 6 - external contour 
                // 7 - internal contour 
                // 8 - characteristic line
                // 9 - characteristic line back
                // 10 - alt representations (front)
                // 11 - alt representations (rear)
                // 12 - sketches
                // 13 - Tangent lines windings
                // 14 - Lines windings
                string[] bodySettings = new string[15];

                // For an empty input no line is read and every other collector stays empty too, so
                // the method returns an empty string.
                string optionString = "";

                // the string of invisible layer names
                string invisibleLayersList = "";

                using (StringReader stringReader = new StringReader(dxfOptions))
                {
                    // Flags which informs about which section of dxf options is reading.
                    bool areFlExportSelectOptions = false;
                    bool areFlFlatpatternLayerOptions = false;
                    bool areFlFlatpatternGeometryOptions = false;

                    string line;
                    // Section flags persist from one line to the next until another header
                    // switches them, so a key=value line is interpreted by the most recent header
                    // above it.
                    while ((line = stringReader.ReadLine()) != null)
                    {

                        // A line containing this marker ends reading at once. The whole line is
                        // stored in slot 0, so it is appended to the result later, and any
                        // settings after it are never read.
                        if (line.Contains("FLAT PATTERN DXF"))
                        {
                            bodySettings[0] = line;
                            break;
                        }
                        else if (string.IsNullOrWhiteSpace(optionString))
                        {
                            // The header is set on the first line without the marker, before that
                            // line's content is examined. Every option appended afterwards starts
                            // with "&", and the Replace at the return collapses the first "?&"
                            // into "?".
                            optionString = "FLAT PATTERN DXF?";
                        }

                        // inicialization of selection area from which optional can be recorded
                        if (line.Equals("[FP EXPORT SELECT OPTIONS]"))        // Select optional 
                        {
                            // Only one section flag is true at a time. Key=value lines before any
                            // header are ignored because all three flags are still false.
                            areFlExportSelectOptions = true;
                            areFlFlatpatternLayerOptions = false;
                            areFlFlatpatternGeometryOptions = false;
                            continue;
                        }
                        if (line.Equals("[FLATPATTERN LAYER OPTIONS]"))       // Setting layer
                        {
                            areFlExportSelectOptions = false;
                            areFlFlatpatternLayerOptions = true;
                            areFlFlatpatternGeometryOptions = false;
                            continue;
                        }
                        // The first two headers must match the whole line exactly, while this one
                        // only has to appear somewhere in the line.
                        if (line.Contains("[FLATPATTERN GEOMETRY OPTIONS]"))  // Setting geometric object
                        {
                            areFlExportSelectOptions = false;
                            areFlFlatpatternLayerOptions = false;
                            areFlFlatpatternGeometryOptions = true;
                            continue;
                        }

                        //end of inicialization-----------------------------------------------------------------------


                        // Search for position in string which divides key from value and puts equal sign in  index position
                        int indexPositionOfEqualsSign = line.IndexOf("=");
                        // test for equality of sign
                        if (indexPositionOfEqualsSign != -1)
                        {
                            // Gets option key
                            string key = line.Substring(0, indexPositionOfEqualsSign);
                            // Get option value
                            string value = line.Substring(indexPositionOfEqualsSign + 1);

                            // data processing based on the area settings
                            // area [FP EXPORT SELECT OPTIONS]
                            if (areFlExportSelectOptions)
                            {
                                // Test for select optional
                                switch (key)
                                {
                                    // The key is everything before the first "=" and the value
                                    // everything after it. Both are compared untrimmed and
                                    // case-sensitively, so "AUTOCAD VERSION = R12" matches no case
                                    // here.
                                    case "AUTOCAD VERSION":
                                        // A version string not listed adds nothing, so the result
                                        // has no AcadVersion. If the key repeats, each match
                                        // appends another AcadVersion fragment.
                                        switch (value)
                                        {
                                            case "AutoCAD 2013":
                                                optionString += "&AcadVersion=2013";
                                                break;
                                            case "AutoCAD 2010":
                                                optionString += "&AcadVersion=2010";
                                                break;
                                            case "AutoCAD 2007":
                                                optionString += "&AcadVersion=2007";
                                                break;
                                            case "AutoCAD 2004":
                                                optionString += "&AcadVersion=2004";
                                                break;
                                            case "AutoCAD 2000":
                                                optionString += "&AcadVersion=2000";
                                                break;
                                            case "R12":
                                                optionString += "&AcadVersion=R12";
                                                break;
                                        }
                                        break;

                                    // The flag is true only for "yes" in any letter case, with
                                    // surrounding spaces ignored. A later line with this key
                                    // overrides an earlier one, and the file name is emitted only
                                    // when this flag is true and CUSTOMIZE FILE is non-empty.
                                    case "USE CUSTOMIZE":
                                        // test whether value is 'yes'
                                        useCustomizeFile = value.Trim().ToLower().Equals("yes");
                                        break;

                                    // The value is kept as written, spaces included, and is later
                                    // wrapped in single quotes.
                                    case "CUSTOMIZE FILE":
                                        // get value customaize file into variable
                                        customizedFile = value;
                                        break;

                                    default:
                                        // No operation - placed for default operation (keeps coherence of switch state)
                                        break;
                                }

                            }

                            // area [FLATPATTERN LAYER OPTIONS]
                            if (areFlFlatpatternLayerOptions)
                            {
                                // Searching for sequence of options queried for setting
                                switch (key)
                                {
                                    // English and Czech labels fill the same slot, so the last
                                    // matching line wins, even if its value is invalid and yields
                                    // an empty string. The slot index fixes the output order, not
                                    // the order of the input lines.
                                    case "Tangent Lines":
                                    case "Tečny":
                                        bodySettings[0] = LayerInfoParser("TangentLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Bend Lines (Front)":
                                    case "Čáry ohybu (přední)":
                                        bodySettings[1] = LayerInfoParser("BendUpLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Čáry ohybu (zadní)":
                                    case "Bend Lines (Back)":
                                        bodySettings[2] = LayerInfoParser("BendDownLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Tool Centers (Front)":
                                    case "Středy nástrojů (přední)":
                                        bodySettings[3] = LayerInfoParser("ToolCenterUpLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Tool Centers (Back)":
                                    case "Středy nástrojů (zadní)":
                                        bodySettings[4] = LayerInfoParser("ToolCenterDownLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Arc Centers":
                                    case "Středy oblouků":
                                        bodySettings[5] = LayerInfoParser("ArcCentersLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Outer Profile":
                                    case "Vnější profil":
                                        bodySettings[6] = LayerInfoParser("OuterProfileLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Inner Profile":
                                    case "Vnitřní profil":
                                        bodySettings[7] = LayerInfoParser("InteriorProfilesLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Feature Profile (Front)":
                                    case "Profil prvku (přední)":
                                        bodySettings[8] = LayerInfoParser("FeatureProfilesUpLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Profil prvku (zadní)":
                                    case "Feature Profile (Back)":
                                        bodySettings[9] = LayerInfoParser("FeatureProfilesDownLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Alternate Rep (Front)":
                                    case "Alternativní reprezentace (přední)":
                                        bodySettings[10] = LayerInfoParser("AltRepFrontLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Alternate Rep (Back)":
                                    case "Alternativní reprezentace (zadní)":
                                        bodySettings[11] = LayerInfoParser("AltRepBackLayer", value, ref invisibleLayersList);
                                        break;
                                    case "Unconsumed Sketches":
                                    case "Nepoužité náčrty":
                                        bodySettings[12] = LayerInfoParser("UnconsumedSketchesLayer", value, ref invisibleLayersList);
                                        break;

                                    // Three labels share the tangent roll slot, so any of them
                                    // sets TangentRollLinesLayer.
                                    case "Tečny svinutí":
                                    case "Tečna svinutí":
                                    case "Tangent Roll Lines":
                                        bodySettings[13] = LayerInfoParser("TangentRollLinesLayer", value, ref invisibleLayersList);
                                        break;

                                    case "Přímky svinutí":
                                    case "Roll Lines":
                                        bodySettings[14] = LayerInfoParser("RollLinesLayer", value, ref invisibleLayersList);
                                        break;

                                }
                            }

                            // area [FLATPATTERN GEOMETRY OPTIONS]
                            if (areFlFlatpatternGeometryOptions)
                            {
                                // seach for entered options for Geometry options
                                switch (key)
                                {
                                    // The bool is rendered as "TRUE" or "FALSE". Any value other
                                    // than "yes" (trimmed, in any letter case), including an empty
                                    // one, gives FALSE.
                                    case "REBASE GEOMETRY":
                                        optionString += "&RebaseGeometry=" + value.Trim().ToLower().Equals("yes").ToString().ToUpper();
                                        break;
                                    case "GROUP GEOMETRY":
                                        optionString += "&MergeProfilesIntoPolyline=" + value.Trim().ToLower().Equals("yes").ToString().ToUpper();
                                        break;
                                    case "REPLACE SPLINE":
                                        optionString += "&SimplifySplines=" + value.Trim().ToLower().Equals("yes").ToString().ToUpper();
                                        break;
                                    case "CHORD_TOLERANCE":
                                        optionString += "&SplineTolerance=" + (ToDouble(value) / 10).ToString().Replace(",", ".").
                                            Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                                        break;
                                }
                            }

                        }
                    }

                }

                // prepare result for generated macro option
                foreach (string setBodyOption in bodySettings)
                {
                    // Slots never assigned, or set to an empty string by LayerInfoParser, are
                    // skipped. Each fragment already starts with "&", so they are joined directly.
                    if (!string.IsNullOrEmpty(setBodyOption))
                    {
                        optionString += setBodyOption;
                    }
                }

                // Each name in the list already ends in ";", so two hidden layers A and B give
                // "&InvisibleLayers=A;B;".
                if (invisibleLayersList.Length > 0)
                {
                    optionString += "&InvisibleLayers=" + invisibleLayersList;
                }

                // Both conditions are needed, so a file name given without "USE CUSTOMIZE=yes" is
                // dropped.
                if (useCustomizeFile && customizedFile.Length > 0)
                {
                    optionString += string.Format("&CustomizeFilename='{0}'", customizedFile);
                }

                #endregion

                // "FLAT PATTERN DXF?&AcadVersion=2013&RebaseGeometry=TRUE" is returned as "FLAT
                // PATTERN DXF?AcadVersion=2013&RebaseGeometry=TRUE".
                return optionString.Replace("?&", "?");
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format(Resources.ErrorParsingDxfSettings, ex.Message));
            }
        }
        
        /// <summary>
        /// Turns one layer value into three fragments, or records the layer as hidden. Returns an
        /// empty string when the value has fewer than four non-empty ';'-separated parts or its
        /// first part has no ':'.
        /// </summary>
        private static string LayerInfoParser(string cfgLayerName, string iniKeyValue, ref string invisibleLayersList)
        {
            string resultStr = "";
            try
            {
                // Empty parts are dropped before counting, so "a;;b;c;d" counts as four parts,
                // with "b" at index 1.
                string[] split = iniKeyValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                if (split.Length >= 4)
                {
                    int colonIndex = split[0].IndexOf(":");
                    if (colonIndex != -1)
                    {
                        // The check ignores letter case and requires the first part to end with
                        // the visibility text. The hidden name is the text before the first colon,
                        // followed by ";".
                        if ((split[0]).ToLower().EndsWith(":visibility=off"))  // Hide the default layers
                        {
                            string invisibleLayerName = (split[0]).Substring(0, colonIndex) + ";";
                            // Names are compared without regard to letter case, so a layer hidden
                            // by two labels is added once. The list is shared by all layer lines
                            // of one parse through the ref parameter.
                            if (!invisibleLayersList.ToUpper().Contains(invisibleLayerName.ToUpper()))
                            {
                                invisibleLayersList += invisibleLayerName;
                            }
                        }
                        else
                        {
                            // For cfgLayerName "TangentLayer" and value "L1:x;y;C=0,5;D=1,2", with
                            // "." as the current separator, the three lines build
                            // "&TangentLayer=L1&TangentLayerC=0.5&TangentLayerD=1;2".
                            resultStr += string.Format("&{0}={1}", cfgLayerName, split[0].Substring(0, colonIndex));
                            resultStr += string.Format("&{0}{1}", cfgLayerName, split[2].Replace(",", ".").Replace(".", CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator));
                            // Commas become ";" only after splitting, so they do not create new
                            // parts.
                            resultStr += string.Format("&{0}{1}", cfgLayerName, split[3].Replace(",", ";"));
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // The layer tag name is kept in the message so the failing layer can be
                // identified.
                throw new Exception(string.Format(Resources.UnableToParseLayer, cfgLayerName, ex.Message));
            }
            return resultStr;
        }

        /// <summary>
        /// Reads a leading number leniently. Digits are copied, the first ',' or '.' becomes the
        /// current culture's decimal separator, '-' counts only at the first position, and any
        /// other character or a second separator ends the scan.
        /// </summary>
        private static double ToDouble(object value)
        {
            if (value == null)
                return 0;

            // The value is trimmed first, so leading spaces do not stop the scan at its first
            // character.
            string sValue = value.ToString().Trim();

            //convert a string with only ""
            // to double with 0
            if (string.IsNullOrEmpty(sValue))
                return 0;

            bool decimalSeparatorFound = false;
            // Starting from "0" lets inputs such as ".5" or "-" still parse: they become "0.5" and
            // "-0".
            string doubleStr = "0";

            for (int j = 0; j < sValue.Length; j++)
            {
                bool iskonec = false;

                // "-1,25mm" builds "-0", then "-01", then "-01." and "-01.25", stops at 'm', and
                // returns -1.25 when "." is the current separator.
                switch (sValue.Substring(j, 1))
                {
                    case "0":
                    case "1":
                    case "2":
                    case "3":
                    case "4":
                    case "5":
                    case "6":
                    case "7":
                    case "8":
                    case "9":
                        doubleStr += sValue.Substring(j, 1);
                        break;

                    case ",":
                    case ".":

                        if (decimalSeparatorFound)
                            iskonec = true;
                        else
                        {
                            decimalSeparatorFound = true;
                            doubleStr += NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                        }

                        break;
                    case "-":

                        //znamenko je korektni pouze pokud je na prvni pozicici 
                        if (j == 0)
                            doubleStr = "-" + doubleStr;
                        else
                            iskonec = true;

                        break;

                    default:
                        iskonec = true;

                        break;

                }

                if (iskonec)
                    break;
            }

            return Convert.ToDouble(doubleStr);
        }
        #endregion
    }
}
