/*
 * Colors a configuration control and its DataGridView to match the current light or dark UI theme.
 * Update first picks a palette into four color fields, then writes those fields onto the control,
 * the grid, its cells and its column headers. Any exception during this is swallowed, so a failure
 * leaves the colors partly applied without reporting anything.
 */
using EVBERA.VaultPublisherConfiguration.ConfigControls;
using Autodesk.DataManagement.Client.Framework.Forms;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.ViewPublishedFile
{
    internal class ControlThemeMode
    {
        private DataGridView Dgv;
        private BaseConfigControl Bcc;

        internal ControlThemeMode(BaseConfigControl _Bcc, DataGridView _Dgv)
        {
            Dgv = _Dgv;
            Bcc = _Bcc;
        }

        /// <summary>
        /// The palette must be chosen before SetControlColor, SetGrid and SetHeader run. Otherwise
        /// they would apply default Color values from the uninitialized fields.
        /// </summary>
        internal void Update()
        {
            try
            {
                // Any theme other than Dark, not only a light one, gets the light palette.
                if (Library.CurrentTheme == Library.UITheme.Dark)
                    SetDarkBackGroundColor();
                else
                    SetLightBackGroundColor();

                SetControlColor();
                SetGrid();
                SetHeader();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// The palette is held in fields so that one selection step can feed the three separate
        /// apply steps.
        /// </summary>
        Color ControlBackColor;
        Color ControlBackGroundColor;
        Color ControlForeColor;
        Color ControlGridColor;

        private void SetLightBackGroundColor()
        {
            ControlBackColor = Color.FromArgb(255, 235, 235, 235);
            ControlBackGroundColor = Color.FromArgb(255, 255, 255, 255);
            ControlForeColor = Color.FromArgb(255, 0, 0, 0);
            ControlGridColor = Color.FromArgb(255, 240, 240, 240);
        }

        private void SetDarkBackGroundColor()
        {
            ControlBackColor = Color.FromArgb(255, 52, 60, 74);
            ControlBackGroundColor = Color.FromArgb(255, 69, 79, 97);
            ControlForeColor = Color.FromArgb(255, 243, 243, 243);
            ControlGridColor = Color.FromArgb(255, 81, 93, 111);
        }


        /// <summary>
        /// The control and the grid frame use the darker back color, while cells use the background
        /// color. In the dark palette, this gives cells RGB 69,79,97 against a frame of 52,60,74.
        /// </summary>
        private void SetControlColor()
        {
            Bcc.BackColor = ControlBackColor;
            Bcc.ForeColor = ControlForeColor;

            Dgv.BackColor = ControlBackColor;
            Dgv.BackgroundColor = ControlBackGroundColor; // shows on empty background
            Dgv.ForeColor = ControlForeColor;

            Dgv.DefaultCellStyle.BackColor = ControlBackGroundColor;
            Dgv.DefaultCellStyle.ForeColor = ControlForeColor;
        }

        private void SetGrid()
        {
            // The grid lines get a color close to the cell background, so they stay subtle in both
            // themes.
            Dgv.GridColor = ControlGridColor;
        }

        private void SetHeader()
        {
            Dgv.ColumnHeadersDefaultCellStyle.BackColor = ControlBackColor;
            Dgv.ColumnHeadersDefaultCellStyle.ForeColor = ControlForeColor;

            // Single borders are set explicitly so that cell and header outlines look the same in
            // both themes.
            Dgv.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            Dgv.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            Dgv.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

            // WinForms ignores the header cell style colors set above while header visual styles
            // are enabled. Turning them off makes the themed header colors take effect.
            Dgv.EnableHeadersVisualStyles = false;
        }
    }
}
