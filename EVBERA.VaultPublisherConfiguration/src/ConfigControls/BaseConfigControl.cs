/*
 * Gives every configuration panel the shared state that a host form reads: names, area, entity
 * class, icon, dirty flag and validation results, plus four virtual hooks. Panels override
 * UpdateValuesBySaveConfig to fill their controls, GetValues to return a configuration object and
 * ValidateValues to report through ResultItems. The defaults do nothing, return null and accept.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EVBERA.VaultPublisherConfiguration.Enums;
using EVBERA.VaultPublisherConfiguration.Interfaces;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    /// <summary>
    /// Base of the configuration panels: the <see cref="IConfigControl"/> that StandardForm and ConfigForm host.
    /// </summary>
    public class BaseConfigControl : UserControl, IConfigControl
    {
        public BaseConfigControl()
        {
            BaseControl = this;
            EnableControl = true;
            ResultItems = new List<ResultItem>();
        }

        /// <summary>
        /// The chained call sets the parameterless constructor's defaults before the core is
        /// stored.
        /// </summary>
        public BaseConfigControl(PublisherConfigurationCore vpcCore) : this()
        {
            VPCCore = vpcCore;
        }

        public PublisherConfigurationCore VPCCore { get; set; }

        public EntityClassIds EntityClassId { get; set; }

        public string DisplayName { get; set; }

        public string SystemName { get; set; }

        public Control BaseControl { get; set; }

        public bool EnableControl { get; set; }

        /// <summary>
        /// The configuration area; panels outside ConfigForm's tabs keep the default, General.
        /// </summary>
        public ConfigControlType CfgControlType { get; set; }

        public Icon ControlIcon { get; set; }

        public bool Dirty { get; set; }

        /// <summary>
        /// Each read calls ValidateValues again, so a panel that clears and refills ResultItems
        /// there gets fresh results every time.
        /// </summary>
        public bool IsValidate => ValidateValues();

        public Size ControlSize => GetControlSize();

        public List<ResultItem> ResultItems { get; set; }

        public virtual object GetValues()
        {
            return null;
        }

        public virtual bool ValidateValues()
        {
            return true;
        }

        public virtual void UpdateValuesBySaveConfig()
        {
        }

        public virtual Size GetControlSize()
        {
            return Size;
        }
    }
}
