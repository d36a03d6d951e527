/*
 * Holds fixed GUID strings, each exposed through a static read-only property named for an export
 * format. The values are constant literals, so every call returns the same text, and nothing here
 * can change them.
 */
namespace EVBERA.InventorPublisher
{
    /// <summary>
    /// Needs no instance for its values, because every member is static.
    /// </summary>
    internal class TranslatorsIds
    {
        #region public static properties

        internal static string DwgTranslatorId
        {
            get { return "{C24E3AC2-122E-11D5-8E91-0010B541CD80}"; }
        }

        internal static string GeoTranslatorId
        {
            get { return "{F02F00D3-D9B7-48F9-8B5D-C62780FC7B03}"; }
        }

        internal static string PdfTranslatorId
        {
            get { return "{0AC6FD96-2F4D-42CE-8BE0-8AEA580399E4}"; }
        }

        internal static string SatTranslatorId
        {
            get { return "{89162634-02B6-11D5-8E80-0010B541CD80}"; }
        }

        internal static string StepTranslatorId
        {
            get { return "{90AF7F40-0C01-11D5-8E83-0010B541CD80}"; }
        }

        internal static string StlTranslatorId
        {
            get { return "{533E9A98-FC3B-11D4-8E7E-0010B541CD80}"; }
        }

        internal static string Pdf3dTranslatorId
        {
            get { return ""; }
        }

        internal static string JtTranslatorId
        {
            get { return "{16625A0E-F58C-4488-A969-E7EC4F99CACD}"; }
        }

        #endregion public static properties
    }
}
