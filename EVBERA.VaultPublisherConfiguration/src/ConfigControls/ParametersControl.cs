/*
 * Shows a list of ParameterItem objects in a drop-down-only combo box and tracks which one is
 * chosen. Assigning ParameterItems fills the box, and a selection change stores the chosen item in
 * SelectedItem. SetSelectedIndex lets callers pick an entry by its position.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using EVBERA.VaultPublisherConfiguration.CentralConfig;

namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
    public partial class ParametersControl : UserControl
    {
        public ParametersControl()
        {
            InitializeComponent();
            this.parameterItems = new List<ParameterItem>();
        }

        public void UpdateValuesBySaveConfig()
        {
        }

        public object GetValues()
        {
            return string.Empty;
        }

        #region Methods

        /// <summary>
        /// Items are appended without clearing the box first, and a null or empty list adds
        /// nothing.
        /// </summary>
        private void FillCombobox()
        {
            if (this.ParameterItems != null && this.ParameterItems.Count > 0)
            {
                this.cbParameters.Items.AddRange(this.ParameterItems.ToArray());
            }
        }

        private void cbParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SelectedItem = this.cbParameters.SelectedItem as ParameterItem;
        }

        #endregion

        #region Properties

        internal List<ParameterItem> ParameterItems
        {
            get
            {
                return this.parameterItems;
            }
            set
            {
                this.parameterItems = value;
                FillCombobox();
            }
        }

        internal ParameterItem SelectedItem { get; private set; }

        /// <summary>
        /// Negative values and an empty box are ignored. A valid index raises SelectedIndexChanged,
        /// so with items a and b, setting 1 makes SelectedItem b.
        /// </summary>
        internal int SetSelectedIndex
        {
            set
            {
                int index = value;
                if (index >= 0 && this.cbParameters.Items.Count > 0)
                {
                    this.cbParameters.SelectedIndex = index;
                }
            }
        }

        #endregion
        #region #region Fields

        private List<ParameterItem> parameterItems;
        #endregion
    }
}
