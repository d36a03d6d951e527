/*
 * Edits a watermark text configuration in a Windows Forms settings panel: the text, font, size,
 * style, color, alpha, page location and an optional paper format. The constructor fills the combo
 * boxes from lists on VPCCore.Utils, clones the passed configuration into a working copy, then
 * pushes the saved values into the controls. Each control's change handler writes only into that
 * working copy, so the saved configuration keeps its values. GetValues returns the copy after
 * parsing the typed font size, and ValidateValues checks that same text. The format list can be
 * replaced through a dialog, which raises FormatsChanged, or from outside through UpdateFormats,
 * which does not.
 */
namespace EVBERA.VaultPublisherConfiguration.ConfigControls
{
	using System;
	using System.Collections.Generic;
	using System.Drawing;
	using System.Globalization;
	using System.Linq;
	using System.Reflection;
	using System.Windows.Forms;

	using EVBERA.VaultPublisherConfiguration.CentralConfig;
	using EVBERA.VaultPublisherConfiguration.Enums;
	using EVBERA.VaultPublisherConfiguration.Forms;
	using EVBERA.VaultPublisherConfiguration.Properties;
	using Vault = Autodesk.Connectivity.WebServices;

	/// <summary>
	/// Settings page that reads Config, writes TempConfig, and keeps its own reference to the
	/// format list.
	/// </summary>
	public class WatermarkTextSettingControl : BaseConfigControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private TableLayoutPanel tlpMain;
		private GroupBox gbFormat;
		private GroupBox gbLocation;
		private GroupBox gbWatermarkText;
		private Button btnSettings;
		private Label lbWatermarkText;
		/// <summary>
		/// Read-only, so its text changes only from code. Every change is copied into
		/// TempConfig.WatermarkText by its TextChanged handler.
		/// </summary>
		private TextBox tbWatermarkText;
		private GroupBox gbFont;
		private Label lbSelectFont;
		private ComboBox cbFonts;
		private Label lbColor;
		/// <summary>
		/// Owner-drawn. It holds the color items first, then plain color name strings, so its
		/// entries are of two types.
		/// </summary>
		private ComboBox cbColors;
		private CheckBox chbUnderline;
		private CheckBox chbItalic;
		private CheckBox chbBold;
		private ComboBox cbLocations;
		private Label lbLocation;
		private ComboBox cbFormats;
		private Label lbFormat;
		private Button btnSettingFormats;
		private CheckBox chbEnableSpecificFormatSettings;
		private Label lbFontSize;
		/// <summary>
		/// Editable rather than a drop-down list, so its text may be any typed value. GetValues and
		/// ValidateValues parse that text as a number.
		/// </summary>
		private ComboBox cbFontSize;
		private TableLayoutPanel tlpSpecificLocation;
		private Label lbSpecificLocationAxisX;
		private Label lbSpecificLocationAxisY;
		private Label lbSpecificLocationRotation;
		private NumericUpDown nudSpecificLocationAxisX;
		private NumericUpDown nudSpecificLocationAxisY;
		private NumericUpDown nudSpecificLocationRotation;
		private Label lbAlpha;
		private NumericUpDown nudAlpha;

		/// <summary>
		/// Raised only after the format dialog closes with OK, with the new format list as sender.
		/// </summary>
		public event FormatsChangedEventHandler FormatsChanged;

		/// <summary>
		/// Order matters here. InitializeComponents must create TempConfig before
		/// UpdateValuesBySaveConfig sets control values, because each value set fires a handler
		/// that writes into TempConfig. SetSpecificFormatSettingControls runs last because a
		/// checkbox whose value does not change raises no CheckedChanged, so the format controls
		/// would otherwise keep their designer enabled state.
		/// </summary>
		public WatermarkTextSettingControl(PublisherConfigurationCore vpcCore, WatermarkTextConfiguration config, List<PaperFormat> formats, EntityClassIds entityClassId)
			:base(vpcCore)
		{
			Config = config;
			Formats = formats;
			EntityClassId = entityClassId;

			this.InitializeComponents();

			this.UpdateValuesBySaveConfig();
			this.SetSpecificFormatSettingControls();
		}

		#region Methods

		private void InitializeComponents()
		{
			try
			{
				this.InitializeComponent();

				this.DisplayName = Resources.WatermarkTextSettingControl;
				this.BaseControl = this;

				// A missing configuration is replaced by a default one, so later code can read
				// Config without null checks.
				if (Config == null)
				{
					Config = new WatermarkTextConfiguration();
				}

				// The working copy must exist before the combo boxes below get a selected index,
				// because those selections fire handlers that write into it. The fallback covers
				// Clone returning null, since casting null gives null.
				TempConfig = (WatermarkTextConfiguration)Config.Clone() ?? new WatermarkTextConfiguration();

				this.InitializeFontsCombobox();
				this.InitializeFontSizeCombobox();
				this.InitializeColorsCombobox();
				this.InitializeWatermarkLocationsCombobox();
			}
			catch (Exception ex)
			{
				// Failures are shown here rather than thrown. The helper methods rethrow with the
				// label of the combo box that failed, so the message names it.
				Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_InitializeComponents, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void InitializeFontsCombobox()
		{
			try
			{
				// Without the core there is no list to load, and the combo box stays empty.
				if (this.VPCCore == null)
				{
					return;
				}

				this.cbFonts.Items.AddRange(this.VPCCore.Utils.InstalledFontItems.ToArray());

				if (this.cbFonts.Items.Count > 0)
				{
					// Selecting the first entry fires the font handler, so TempConfig.Font holds
					// this font until the saved values are applied.
					this.cbFonts.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(
					string.Format(
						Resources.UnableSetValuesTo,
						this.GetType().Name,
						MethodBase.GetCurrentMethod().Name,
						this.lbSelectFont.Text,
						ex.Message));
			}
		}

		private void InitializeFontSizeCombobox()
		{
			try
			{
				if (this.VPCCore == null)
				{
					return;
				}

				this.cbFontSize.Items.AddRange(this.VPCCore.Utils.DefaultFontSizes.ToArray());

				if (this.cbFontSize.Items.Count > 0)
				{
					this.cbFontSize.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(
					string.Format(
						Resources.UnableSetValuesTo,
						this.GetType().Name,
						MethodBase.GetCurrentMethod().Name,
						this.lbFontSize.Text,
						ex.Message));
			}
		}

		private void InitializeColorsCombobox()
		{
			try
			{
				if (this.VPCCore == null)
				{
					return;
				}

				this.cbColors.Items.AddRange(this.VPCCore.Utils.SystemColorItems.ToArray());

				if (this.cbColors.Items.Count > 0)
				{
					this.cbColors.SelectedIndex = 0;

					// Extract known items from information about a property.
					PropertyInfo[] colorNames = typeof(Color).GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.DeclaredOnly);

					// The names are appended after the color items only when at least one item was
					// loaded. Each becomes a plain string entry, which the selection handler turns
					// into a color item.
					foreach (PropertyInfo colorName in colorNames)
					{
						this.cbColors.Items.Add(colorName.Name);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(
					string.Format(
						Resources.UnableSetValuesTo,
						this.GetType().Name,
						MethodBase.GetCurrentMethod().Name,
						this.lbColor.Text,
						ex.Message));
			}
		}

		private void InitializeWatermarkLocationsCombobox()
		{
			try
			{
				if (this.VPCCore == null)
				{
					return;
				}

				this.cbLocations.Items.AddRange(this.VPCCore.Utils.WatermarksLocations.ToArray());

				if (this.cbLocations.Items.Count > 0)
				{
					this.cbLocations.SelectedIndex = 0;
				}
			}
			catch (Exception ex)
			{
				throw new Exception(
					string.Format(
						Resources.UnableSetValuesTo,
						this.GetType().Name,
						MethodBase.GetCurrentMethod().Name,
						this.lbLocation.Text,
						ex.Message));
			}
		}

		public sealed override void UpdateValuesBySaveConfig()
		{
			try
			{
				if (this.Config != null)
				{
					this.tbWatermarkText.Text = this.Config.WatermarkTextSettings.ExampleName;
					this.cbFonts.SelectedItem = this.Config.Font;

					// A saved size missing from the shared default list is added to it, the list
					// is re-sorted, and the combo box is rebuilt from it. Example: defaults 8, 10,
					// 12 and a saved 11 give 8, 10, 11, 12. The list lives on VPCCore.Utils, so
					// the added size stays there for later users of that list.
					if (!this.VPCCore.Utils.DefaultFontSizes.Exists(s => s.Size.Equals(this.Config.FntSize.Size)))
					{
						this.VPCCore.Utils.DefaultFontSizes.Add(this.Config.FntSize);
						this.VPCCore.Utils.DefaultFontSizes = this.VPCCore.Utils.DefaultFontSizes.OrderBy(s => s.Size).ToList();

						this.cbFontSize.Items.Clear();
						this.cbFontSize.Items.AddRange(this.VPCCore.Utils.DefaultFontSizes.ToArray());
					}

					if (this.cbFontSize.Items.Count > 0)
					{
						// Get the index in collection
						int index = this.VPCCore.Utils.DefaultFontSizes.FindIndex(s => s.Size.Equals(this.Config.FntSize.Size));

						// The index found in the list is used as the combo box index. This works
						// because the combo box was filled from that same list in the same order.
						// With 8, 10, 11, 12 and a saved 11, index 2 is selected.
						if (index >= 0)
						{
							this.cbFontSize.SelectedIndex = index;
						}
					}

					this.chbBold.Checked = this.Config.Bold;
					this.chbItalic.Checked = this.Config.Italic;
					this.chbUnderline.Checked = this.Config.Underline;

					// Found by name, since the list holds other instances of the color items.
					this.cbColors.SelectedIndex = this.cbColors.FindStringExact(this.Config.Color?.ToString());
					// NumericUpDown throws on a value outside its range of 0 to 255. That skips
					// every later assignment in this method and shows the error box.
					this.nudAlpha.Value = this.Config.Alpha;

					// The combo box holds description strings, so the enum is matched by its
					// description. ComboBoxLocation_SelectedIndexChanged converts the string back,
					// so both directions must agree.
					this.cbLocations.SelectedItem = this.Config.LocationType.GetDescription();

					this.chbEnableSpecificFormatSettings.Checked = this.Config.EnableSpecificFormatSettings;

					this.cbFormats.Items.Clear();
					// Rebuilt from Formats so that the saved format can be looked up by Id. A
					// saved format whose Id is not in the list yields null.
					this.cbFormats.Items.AddRange(this.Formats.ToArray());

					if (this.cbFormats.Items.Count > 0 && this.Config.Format != null)
					{
						this.cbFormats.SelectedItem = this.Formats.FirstOrDefault(w => w.Id == this.Config.Format.Id);
					}

					// The designer limits X and Y to 0 to 10000 and rotation to 0 to 359. Saved
					// values outside those ranges throw, as with alpha.
					this.nudSpecificLocationAxisX.Value = this.Config.SpecificLocationAxisX;

					this.nudSpecificLocationAxisY.Value = this.Config.SpecificLocationAxisY;

					this.nudSpecificLocationRotation.Value = this.Config.SpecificLocationRotation;
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.CommonControls_UpdateValuesBySaveConfig, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void UpdateFormatsValuesCombobox()
		{
			try
			{
				// The selection is captured before Clear, because clearing the items drops it.
				PaperFormat formatValue = this.cbFormats.SelectedItem as PaperFormat;

				this.cbFormats.Items.Clear();
				// A null selection is ignored by ComboBoxFormats_SelectedIndexChanged, so
				// TempConfig.Format changes only once an item is selected below.
				this.cbFormats.Items.AddRange(this.Formats.ToArray());

				if (this.cbFormats.Items.Count > 0)
				{
					// Formats are compared by FormatDescription, not by reference, to decide
					// whether the old choice is still listed. Otherwise the first format is
					// chosen.
					if (formatValue != null && this.Formats.Exists(f => f.FormatDescription.Equals(formatValue.FormatDescription)))
					{
						this.cbFormats.SelectedItem = formatValue;
					}
					else
					{
						this.cbFormats.SelectedIndex = 0;
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception(
					string.Format(
						Resources.UnableSetValuesTo,
						this.GetType().Name,
						MethodBase.GetCurrentMethod().Name,
						this.lbFormat.Text,
						ex.Message));
			}
		}

		public sealed override object GetValues()
		{
			try
			{
				double fontSize;

				// The font size is read from the typed text at this point, because the size combo
				// box has no change handler. Example: "10.456" parses with the invariant culture
				// and is stored as 10.46. Text that does not parse leaves the cloned size in
				// place.
				if (double.TryParse(this.cbFontSize.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out fontSize))
				{
					this.TempConfig.FntSize = new FontSize(Math.Round(fontSize, 2));
				}

				// Returns the working copy itself, so later edits in this control also change the
				// returned object.
				return this.TempConfig;
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Resources.CommonControls_UnableGetValues, this.DisplayName, this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex.Message));
			}
		}

		private void LoadControl(object sender, EventArgs e)
		{
			try
			{
				// Runs on the Load event. Tooltip failures are reported in a message box rather
				// than stopping the load.
				this.SetTextInControl();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.CategoryRulesSettingControl_LoadErrorControl, this.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ButtonSettings_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog receives the working copy's text settings and this control's entity
				// class id.
				NamingControl namingControl = new NamingControl(this.VPCCore, this.TempConfig.WatermarkTextSettings, this.EntityClassId, PublishModuleTypes.NA, null)
				{
					Dock = DockStyle.Fill
				};

				using (StandardForm namingControlForm = new StandardForm(this.VPCCore, namingControl, false))
				{
					namingControlForm.FormIcon = IconManager.Configuration;

					// Cancel leaves both the settings and the text box untouched.
					if (namingControlForm.ShowDialog() == DialogResult.OK)
					{
						// A result that is not a Namings becomes null, and the text box then shows
						// an empty string.
						this.TempConfig.WatermarkTextSettings = namingControl.GetValues() as Namings;
						// Setting the text fires TextBoxWatermarkText_TextChanged, which copies
						// the text into TempConfig.WatermarkText.
						this.tbWatermarkText.Text = this.TempConfig.WatermarkTextSettings == null ? string.Empty : this.TempConfig.WatermarkTextSettings.ExampleName;
					}
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSetWatermarkText, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void TextBoxWatermarkText_TextChanged(object sender, EventArgs e)
		{
			try
			{
				// The stored watermark text follows the read-only text box, which the naming
				// dialog fills from its example name.
				this.TempConfig.WatermarkText = this.tbWatermarkText.Text;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbWatermarkText.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ComboBoxSelectFont_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// A null selection, or one that is not a font item, leaves the stored font
				// unchanged.
				if (this.cbFonts.SelectedItem != null)
				{
					FontItem fontItem = this.cbFonts.SelectedItem as FontItem;
					if (fontItem != null)
					{
						this.TempConfig.Font = fontItem;
					}
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbSelectFont.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void CheckBoxBold_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				// The tooltip is rewritten so its checked or unchecked wording matches the box.
				// The italic and underline handlers follow the same pattern.
				this.TempConfig.Bold = this.chbBold.Checked;

				this.SetBoldFontIcon();

				this.VPCCore.ToolTips.SetToolTip(this.chbBold, string.Format(Resources.BoldFontIs, this.chbBold.Checked ? Resources.Checked : Resources.Unchecked));
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.chbBold.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void CheckBoxItalic_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.TempConfig.Italic = this.chbItalic.Checked;

				this.SetItalicFontIcon();

				this.VPCCore.ToolTips.SetToolTip(this.chbItalic, string.Format(Resources.ItalicFontIs, this.chbItalic.Checked ? Resources.Checked : Resources.Unchecked));
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.chbItalic.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void CheckBoxUnderline_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.TempConfig.Underline = this.chbUnderline.Checked;

				this.SetUnderlineFontIcon();

				this.VPCCore.ToolTips.SetToolTip(this.chbUnderline, string.Format(Resources.UnderlineFontIs, this.chbUnderline.Checked ? Resources.Checked : Resources.Unchecked));
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.chbUnderline.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ComboBoxColor_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// With no selection, the stored color is left as it was.
				if (this.cbColors.SelectedItem != null)
				{
					// A plain color name, listed after the color items, is stored as its color item.
					this.TempConfig.Color = this.cbColors.SelectedItem as ColorItem ?? new ColorItem(Color.FromName(this.cbColors.SelectedItem.ToString()));
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbColor.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void NumericUpDownAlpha_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The control's range keeps this value between 0 and 255.
				this.TempConfig.Alpha = (int)this.nudAlpha.Value;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbAlpha.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ComboBoxColor_DrawItem(object sender, DrawItemEventArgs e)
		{
			// Each entry is drawn from its ToString text, whether it is a color item or a plain
			// name. The text is drawn in black at the left. A swatch filled with Color.FromName of
			// that text starts 110 pixels in, inset 5 pixels at top and bottom. A name that
			// Color.FromName does not know gives a transparent color, so no swatch shows.
			try
			{
				// Get the Graphics object from the e
				Graphics g = e.Graphics;

				// Get the size of the drawing area of the item.
				Rectangle rectangle = e.Bounds;

				// Draw the ComboBox item text and color.
				if (e.Index >= 0)
				{
					/* We set the color of the item in the rectangle space and its name to be drawn */
					string itemColor = ((ComboBox)sender).Items[e.Index].ToString();
					Brush itemBrush = new SolidBrush(Color.FromName(itemColor));
					g.DrawString(itemColor, this.Font, Brushes.Black, rectangle.X, rectangle.Top);
					g.FillRectangle(itemBrush, rectangle.X + 110, rectangle.Y + 5, rectangle.Width - 10, rectangle.Height - 10);
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbColor.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ComboBoxLocation_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.cbLocations.SelectedItem == null)
				{
					return;
				}

				// The description text is converted back to the enum with
				// ToWatermarkLocationTypes.
				this.TempConfig.LocationType = this.cbLocations.SelectedItem.ToString().ToWatermarkLocationTypes();

				// The X, Y and rotation inputs are enabled only for the specific location type.
				this.SetSpecificLocationControls();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbLocation.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void NumericUpDownSpecificLocationAxisX_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				// The X and Y handlers store values from 0 to 10000, and the rotation handler
				// stores values from 0 to 359, as set in the designer.
				this.TempConfig.SpecificLocationAxisX = (int)this.nudSpecificLocationAxisX.Value;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbSpecificLocationAxisX.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void NumericUpDownSpecificLocationAxisY_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.TempConfig.SpecificLocationAxisY = (int)this.nudSpecificLocationAxisY.Value;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbSpecificLocationAxisY.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void NumericUpDownSpecificLocationRotation_ValueChanged(object sender, EventArgs e)
		{
			try
			{
				this.TempConfig.SpecificLocationRotation = (int)this.nudSpecificLocationRotation.Value;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbSpecificLocationRotation.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void CheckBoxEnableSpecificFormatSettings_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				this.TempConfig.EnableSpecificFormatSettings = this.chbEnableSpecificFormatSettings.Checked;

				// Enables or disables the format combo box and the format button to match the
				// checkbox.
				this.SetSpecificFormatSettingControls();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueForEnableDisableSpecificFormatSettings, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ComboBoxFormats_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				if (this.cbFormats.SelectedItem != null)
				{
					PaperFormat paperFormat = this.cbFormats.SelectedItem as PaperFormat;
					if (paperFormat != null)
					{
						// The format object from the list is stored by reference, not copied.
						this.TempConfig.Format = paperFormat;
					}
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringChangeValueOfMessage, this.lbFormat.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void ButtonSettingFormats_Click(object sender, EventArgs e)
		{
			try
			{
				// The format dialog gets the current list. On OK, the list it returns replaces
				// Formats, and the combo box is refreshed. The old choice is kept if its
				// description is still listed.
				SettingFormatControls settingFormatControl = new SettingFormatControls(this.VPCCore, this.Formats)
				{
					Dock = DockStyle.Fill
				};

				using (StandardForm settingFormatControlForm = new StandardForm(this.VPCCore, settingFormatControl, false))
				{
					settingFormatControlForm.FormIcon = IconManager.Configuration;

					if (settingFormatControlForm.ShowDialog() == DialogResult.OK)
					{
						this.Formats = settingFormatControl.GetValues() as List<PaperFormat>;
						this.UpdateFormatsValuesCombobox();

						// Raised after the refresh, so this control is already updated when
						// listeners run. UpdateFormats does not raise this event.
						this.FormatsChanged?.Invoke(this.Formats, e);
					}
				}
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format(Resources.ErrorDuringSetMessage, this.lbFormat.Text, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		private void SetTextInControl()
		{
			try
			{
				this.VPCCore.ToolTips.SetToolTip(this.tbWatermarkText, Resources.TextToBeDisplayedAsAWatermark);
				// Tooltips come from the resources and are set on the shared ToolTips of the core.
				this.VPCCore.ToolTips.SetToolTip(this.btnSettings, Resources.DisplaysADialogBoxForDefiningWatermarkTextFromForExampleVaultProperties);

				this.SetBoldFontIcon();
				this.SetItalicFontIcon();
				this.SetUnderlineFontIcon();

				this.VPCCore.ToolTips.SetToolTip(this.cbFonts, Resources.TheFontUsedToWriteTheWatermark);
				this.VPCCore.ToolTips.SetToolTip(this.cbFontSize, Resources.TheSizeOfFontUsedToWriteTheWatermark);
				// The style tooltips state the current checked state. The checkbox handlers
				// rewrite them on each change.
				this.VPCCore.ToolTips.SetToolTip(this.chbBold, string.Format(Resources.BoldFontIs, this.chbBold.Checked ? Resources.Checked : Resources.Unchecked));
				this.VPCCore.ToolTips.SetToolTip(this.chbItalic, string.Format(Resources.ItalicFontIs, this.chbItalic.Checked ? Resources.Checked : Resources.Unchecked));
				this.VPCCore.ToolTips.SetToolTip(this.chbUnderline, string.Format(Resources.UnderlineFontIs, this.chbUnderline.Checked ? Resources.Checked : Resources.Unchecked));
				this.VPCCore.ToolTips.SetToolTip(this.cbColors, Resources.TheColorUsedToWriteTheWatermark);
				this.VPCCore.ToolTips.SetToolTip(this.cbLocations, Resources.WatermarkPositionOnPdfPage);
				this.VPCCore.ToolTips.SetToolTip(this.chbEnableSpecificFormatSettings, Resources.IfTheWatermarkOptionIsCheckedItWillOnlyBeWrittenForTheSelectedPdfPageFormat);
				this.VPCCore.ToolTips.SetToolTip(this.cbFormats, Resources.ThePageFormatForWhichTheWatermarkIsWritten);
				this.VPCCore.ToolTips.SetToolTip(this.btnSettingFormats, Resources.DisplaysADialogForEditingDrawingFormats);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Resources.ErrorWhileSettingTextsInThe, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
			}
		}

		private void SetBoldFontIcon()
		{
		}

		private void SetItalicFontIcon()
		{
		}

		private void SetUnderlineFontIcon()
		{
		}

		/// <summary>
		/// Lets another part of the program push in a replaced format list. Unlike the dialog path,
		/// it raises no FormatsChanged.
		/// </summary>
		public void UpdateFormats(List<PaperFormat> formats)
		{
			try
			{
				this.Formats = formats;
				this.UpdateFormatsValuesCombobox();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(ex.Message, string.Empty, MessageBoxButtons.OK);
			}
		}

		public sealed override bool ValidateValues()
		{
			try
			{
				// Cleared first so that results from an earlier run do not carry over.
				this.ResultItems.Clear();

				double fontSize;

				// Uses the same invariant-culture parse as GetValues, so text accepted here is
				// text that GetValues stores.
				if (!double.TryParse(this.cbFontSize.Text, NumberStyles.Any, CultureInfo.InvariantCulture, out fontSize))
				{
					this.ResultItems.Add(new ResultItem(string.Format(Resources.ConfigurationLabel, this.DisplayName), string.Format("The value '{0}' in the 'Font size' field is not a number", this.cbFontSize.Text), Enums.Results.Error, null));
				}

				// The values are valid when no result item has a Result value above zero.
				return !this.ResultItems.Exists(ri => ri.Result > 0);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format(Resources.CommonControls_UnableValidateValues, this.GetType().Name, MethodBase.GetCurrentMethod().Name, this.DisplayName, ex.Message));
			}
		}

		private void SetSpecificFormatSettingControls()
		{
			this.cbFormats.Enabled = this.chbEnableSpecificFormatSettings.Checked;
			this.btnSettingFormats.Enabled = this.chbEnableSpecificFormatSettings.Checked;
		}

		private void SetSpecificLocationControls()
		{
			// The X, Y and rotation panel is usable only when the working copy's location is
			// SpecificLocation.
			this.tlpSpecificLocation.Enabled = this.TempConfig.LocationType == WatermarkLocationTypes.SpecificLocation;
		}

		#endregion

		#region Properties

		/// <summary>
		/// The configuration as passed in, or a default one. No handler writes to it.
		/// </summary>
		private WatermarkTextConfiguration Config { get; set; }

		/// <summary>
		/// Working copy cloned from Config. Every change handler writes here, and GetValues returns
		/// it.
		/// </summary>
		private WatermarkTextConfiguration TempConfig { get; set; }

		/// <summary>
		/// Holds the caller's list by reference until the format dialog or UpdateFormats replaces
		/// it.
		/// </summary>
		private List<PaperFormat> Formats { get; set; }

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components holds any designer-created components and is disposed only on an explicit
			// dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatermarkTextSettingControl));
			this.tlpMain = new TableLayoutPanel();
			this.gbFormat = new GroupBox();
			this.btnSettingFormats = new Button();
			this.chbEnableSpecificFormatSettings = new CheckBox();
			this.cbFormats = new ComboBox();
			this.lbFormat = new Label();
			this.gbLocation = new GroupBox();
			this.tlpSpecificLocation = new TableLayoutPanel();
			this.lbSpecificLocationAxisX = new Label();
			this.lbSpecificLocationAxisY = new Label();
			this.lbSpecificLocationRotation = new Label();
			this.nudSpecificLocationAxisX = new NumericUpDown();
			this.nudSpecificLocationAxisY = new NumericUpDown();
			this.nudSpecificLocationRotation = new NumericUpDown();
			this.cbLocations = new ComboBox();
			this.lbLocation = new Label();
			this.gbWatermarkText = new GroupBox();
			this.btnSettings = new Button();
			this.lbWatermarkText = new Label();
			this.tbWatermarkText = new TextBox();
			this.gbFont = new GroupBox();
			this.lbFontSize = new Label();
			this.lbAlpha = new Label();
			this.cbFontSize = new ComboBox();
			this.chbUnderline = new CheckBox();
			this.chbItalic = new CheckBox();
			this.nudAlpha = new NumericUpDown();
			this.chbBold = new CheckBox();
			this.lbColor = new Label();
			this.lbSelectFont = new Label();
			this.cbColors = new ComboBox();
			this.cbFonts = new ComboBox();
			this.tlpMain.SuspendLayout();
			this.gbFormat.SuspendLayout();
			this.gbLocation.SuspendLayout();
			this.tlpSpecificLocation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationAxisX)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationAxisY)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationRotation)).BeginInit();
			this.gbWatermarkText.SuspendLayout();
			this.gbFont.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAlpha)).BeginInit();
			this.SuspendLayout();
			// 
			// tlpMain
			// 
			resources.ApplyResources(this.tlpMain, "tlpMain");
			this.tlpMain.Controls.Add(this.gbFormat, 0, 3);
			this.tlpMain.Controls.Add(this.gbLocation, 0, 2);
			this.tlpMain.Controls.Add(this.gbWatermarkText, 0, 0);
			this.tlpMain.Controls.Add(this.gbFont, 0, 1);
			this.tlpMain.Name = "tlpMain";
			// 
			// gbFormat
			// 
			resources.ApplyResources(this.gbFormat, "gbFormat");
			this.gbFormat.Controls.Add(this.btnSettingFormats);
			this.gbFormat.Controls.Add(this.chbEnableSpecificFormatSettings);
			this.gbFormat.Controls.Add(this.cbFormats);
			this.gbFormat.Controls.Add(this.lbFormat);
			this.gbFormat.Name = "gbFormat";
			this.gbFormat.TabStop = false;
			// 
			// btnSettingFormats
			// 
			resources.ApplyResources(this.btnSettingFormats, "btnSettingFormats");
			this.btnSettingFormats.Name = "btnSettingFormats";
			this.btnSettingFormats.UseVisualStyleBackColor = true;
			this.btnSettingFormats.Click += new EventHandler(this.ButtonSettingFormats_Click);
			// 
			// chbEnableSpecificFormatSettings
			// 
			resources.ApplyResources(this.chbEnableSpecificFormatSettings, "chbEnableSpecificFormatSettings");
			this.chbEnableSpecificFormatSettings.Name = "chbEnableSpecificFormatSettings";
			this.chbEnableSpecificFormatSettings.UseVisualStyleBackColor = true;
			this.chbEnableSpecificFormatSettings.CheckedChanged += new EventHandler(this.CheckBoxEnableSpecificFormatSettings_CheckedChanged);
			// 
			// cbFormats
			// 
			resources.ApplyResources(this.cbFormats, "cbFormats");
			this.cbFormats.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFormats.FormattingEnabled = true;
			this.cbFormats.Name = "cbFormats";
			this.cbFormats.SelectedIndexChanged += new EventHandler(this.ComboBoxFormats_SelectedIndexChanged);
			// 
			// lbFormat
			// 
			resources.ApplyResources(this.lbFormat, "lbFormat");
			this.lbFormat.Name = "lbFormat";
			// 
			// gbLocation
			// 
			resources.ApplyResources(this.gbLocation, "gbLocation");
			this.gbLocation.Controls.Add(this.tlpSpecificLocation);
			this.gbLocation.Controls.Add(this.cbLocations);
			this.gbLocation.Controls.Add(this.lbLocation);
			this.gbLocation.Name = "gbLocation";
			this.gbLocation.TabStop = false;
			// 
			// tlpSpecificLocation
			// 
			resources.ApplyResources(this.tlpSpecificLocation, "tlpSpecificLocation");
			this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationAxisX, 0, 0);
			this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationAxisY, 1, 0);
			this.tlpSpecificLocation.Controls.Add(this.lbSpecificLocationRotation, 2, 0);
			this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationAxisX, 0, 1);
			this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationAxisY, 1, 1);
			this.tlpSpecificLocation.Controls.Add(this.nudSpecificLocationRotation, 2, 1);
			this.tlpSpecificLocation.Name = "tlpSpecificLocation";
			// 
			// lbSpecificLocationAxisX
			// 
			resources.ApplyResources(this.lbSpecificLocationAxisX, "lbSpecificLocationAxisX");
			this.lbSpecificLocationAxisX.Name = "lbSpecificLocationAxisX";
			// 
			// lbSpecificLocationAxisY
			// 
			resources.ApplyResources(this.lbSpecificLocationAxisY, "lbSpecificLocationAxisY");
			this.lbSpecificLocationAxisY.Name = "lbSpecificLocationAxisY";
			// 
			// lbSpecificLocationRotation
			// 
			resources.ApplyResources(this.lbSpecificLocationRotation, "lbSpecificLocationRotation");
			this.lbSpecificLocationRotation.Name = "lbSpecificLocationRotation";
			// 
			// nudSpecificLocationAxisX
			// 
			resources.ApplyResources(this.nudSpecificLocationAxisX, "nudSpecificLocationAxisX");
			this.nudSpecificLocationAxisX.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudSpecificLocationAxisX.Name = "nudSpecificLocationAxisX";
			this.nudSpecificLocationAxisX.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationAxisX_ValueChanged);
			// 
			// nudSpecificLocationAxisY
			// 
			resources.ApplyResources(this.nudSpecificLocationAxisY, "nudSpecificLocationAxisY");
			this.nudSpecificLocationAxisY.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.nudSpecificLocationAxisY.Name = "nudSpecificLocationAxisY";
			this.nudSpecificLocationAxisY.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationAxisY_ValueChanged);
			// 
			// nudSpecificLocationRotation
			// 
			resources.ApplyResources(this.nudSpecificLocationRotation, "nudSpecificLocationRotation");
			this.nudSpecificLocationRotation.Maximum = new decimal(new int[] {
			359,
			0,
			0,
			0});
			this.nudSpecificLocationRotation.Name = "nudSpecificLocationRotation";
			this.nudSpecificLocationRotation.ValueChanged += new EventHandler(this.NumericUpDownSpecificLocationRotation_ValueChanged);
			// 
			// cbLocations
			// 
			resources.ApplyResources(this.cbLocations, "cbLocations");
			this.cbLocations.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbLocations.FormattingEnabled = true;
			this.cbLocations.Name = "cbLocations";
			this.cbLocations.SelectedIndexChanged += new EventHandler(this.ComboBoxLocation_SelectedIndexChanged);
			// 
			// lbLocation
			// 
			resources.ApplyResources(this.lbLocation, "lbLocation");
			this.lbLocation.Name = "lbLocation";
			// 
			// gbWatermarkText
			// 
			resources.ApplyResources(this.gbWatermarkText, "gbWatermarkText");
			this.gbWatermarkText.Controls.Add(this.btnSettings);
			this.gbWatermarkText.Controls.Add(this.lbWatermarkText);
			this.gbWatermarkText.Controls.Add(this.tbWatermarkText);
			this.gbWatermarkText.Name = "gbWatermarkText";
			this.gbWatermarkText.TabStop = false;
			// 
			// btnSettings
			// 
			resources.ApplyResources(this.btnSettings, "btnSettings");
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.UseVisualStyleBackColor = true;
			this.btnSettings.Click += new EventHandler(this.ButtonSettings_Click);
			// 
			// lbWatermarkText
			// 
			resources.ApplyResources(this.lbWatermarkText, "lbWatermarkText");
			this.lbWatermarkText.Name = "lbWatermarkText";
			// 
			// tbWatermarkText
			// 
			resources.ApplyResources(this.tbWatermarkText, "tbWatermarkText");
			this.tbWatermarkText.Name = "tbWatermarkText";
			this.tbWatermarkText.ReadOnly = true;
			this.tbWatermarkText.TextChanged += new EventHandler(this.TextBoxWatermarkText_TextChanged);
			// 
			// gbFont
			// 
			resources.ApplyResources(this.gbFont, "gbFont");
			this.gbFont.Controls.Add(this.lbFontSize);
			this.gbFont.Controls.Add(this.lbAlpha);
			this.gbFont.Controls.Add(this.cbFontSize);
			this.gbFont.Controls.Add(this.chbUnderline);
			this.gbFont.Controls.Add(this.chbItalic);
			this.gbFont.Controls.Add(this.nudAlpha);
			this.gbFont.Controls.Add(this.chbBold);
			this.gbFont.Controls.Add(this.lbColor);
			this.gbFont.Controls.Add(this.lbSelectFont);
			this.gbFont.Controls.Add(this.cbColors);
			this.gbFont.Controls.Add(this.cbFonts);
			this.gbFont.Name = "gbFont";
			this.gbFont.TabStop = false;
			// 
			// lbFontSize
			// 
			resources.ApplyResources(this.lbFontSize, "lbFontSize");
			this.lbFontSize.Name = "lbFontSize";
			// 
			// lbAlpha
			// 
			resources.ApplyResources(this.lbAlpha, "lbAlpha");
			this.lbAlpha.Name = "lbAlpha";
			// 
			// cbFontSize
			// 
			resources.ApplyResources(this.cbFontSize, "cbFontSize");
			this.cbFontSize.FormattingEnabled = true;
			this.cbFontSize.Name = "cbFontSize";
			// 
			// chbUnderline
			// 
			resources.ApplyResources(this.chbUnderline, "chbUnderline");
			this.chbUnderline.Name = "chbUnderline";
			this.chbUnderline.UseVisualStyleBackColor = true;
			this.chbUnderline.CheckedChanged += new EventHandler(this.CheckBoxUnderline_CheckedChanged);
			// 
			// chbItalic
			// 
			resources.ApplyResources(this.chbItalic, "chbItalic");
			this.chbItalic.Name = "chbItalic";
			this.chbItalic.UseVisualStyleBackColor = true;
			this.chbItalic.CheckedChanged += new EventHandler(this.CheckBoxItalic_CheckedChanged);
			// 
			// nudAlpha
			// 
			resources.ApplyResources(this.nudAlpha, "nudAlpha");
			this.nudAlpha.Maximum = new decimal(new int[] {
			255,
			0,
			0,
			0});
			this.nudAlpha.Name = "nudAlpha";
			this.nudAlpha.Value = new decimal(new int[] {
			128,
			0,
			0,
			0});
			this.nudAlpha.ValueChanged += new EventHandler(this.NumericUpDownAlpha_ValueChanged);
			// 
			// chbBold
			// 
			resources.ApplyResources(this.chbBold, "chbBold");
			this.chbBold.Name = "chbBold";
			this.chbBold.UseVisualStyleBackColor = true;
			this.chbBold.CheckedChanged += new EventHandler(this.CheckBoxBold_CheckedChanged);
			// 
			// lbColor
			// 
			resources.ApplyResources(this.lbColor, "lbColor");
			this.lbColor.Name = "lbColor";
			// 
			// lbSelectFont
			// 
			resources.ApplyResources(this.lbSelectFont, "lbSelectFont");
			this.lbSelectFont.Name = "lbSelectFont";
			// 
			// cbColors
			// 
			resources.ApplyResources(this.cbColors, "cbColors");
			this.cbColors.DrawMode = DrawMode.OwnerDrawFixed;
			this.cbColors.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbColors.FormattingEnabled = true;
			this.cbColors.Name = "cbColors";
			this.cbColors.DrawItem += new DrawItemEventHandler(this.ComboBoxColor_DrawItem);
			this.cbColors.SelectedIndexChanged += new EventHandler(this.ComboBoxColor_SelectedIndexChanged);
			// 
			// cbFonts
			// 
			resources.ApplyResources(this.cbFonts, "cbFonts");
			this.cbFonts.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbFonts.FormattingEnabled = true;
			this.cbFonts.Name = "cbFonts";
			this.cbFonts.SelectedIndexChanged += new EventHandler(this.ComboBoxSelectFont_SelectedIndexChanged);
			// 
			// WatermarkTextSettingControl
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Dpi;
			this.Controls.Add(this.tlpMain);
			this.Name = "WatermarkTextSettingControl";
			this.Load += new EventHandler(this.LoadControl);
			this.tlpMain.ResumeLayout(false);
			this.gbFormat.ResumeLayout(false);
			this.gbFormat.PerformLayout();
			this.gbLocation.ResumeLayout(false);
			this.gbLocation.PerformLayout();
			this.tlpSpecificLocation.ResumeLayout(false);
			this.tlpSpecificLocation.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationAxisX)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationAxisY)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSpecificLocationRotation)).EndInit();
			this.gbWatermarkText.ResumeLayout(false);
			this.gbWatermarkText.PerformLayout();
			this.gbFont.ResumeLayout(false);
			this.gbFont.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudAlpha)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Signature of FormatsChanged. The sender is the new format list, and the arguments are
		/// those of the button click.
		/// </summary>
		public delegate void FormatsChangedEventHandler(object sender, EventArgs e);
	}
}
