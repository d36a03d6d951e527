/*
 * Plain settable container for one app's licence parameters, covering its id, name, feature code,
 * expiry date, status, hardware id and file and folder paths. It holds no logic, so any checks on
 * these values happen in the code that fills or reads it.
 */
using System;

namespace EVBERA.LicCommon
{
    /// <summary>
    /// Class holding licence parameters for an app, each app should instantiate its own
    /// </summary>
    public class LicenceInfo
    {
        public int AppId { get; set; }
        public string AppName { get; set; }
        public int FeatureCode { get; set; }
        public DateTime Expiry { get; set; }
        public string FfnApiKey { get; set; }
        public string FfnStandaloneLic { get; set; }
        public string HardwareId { get; set; }
        public string ShopText { get; set; }
        public string ShopURL { get; set; }
        public string Status { get; set; }
        public string TokenAndLicenceFolderPath { get; set; }
        public string Type { get; set; }
    }
}
