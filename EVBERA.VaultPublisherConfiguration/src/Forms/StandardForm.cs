using EVBERA.VaultPublisherConfiguration.Helpers;
using EVBERA.VaultPublisherConfiguration.Interfaces;
using EVBERA.VaultPublisherConfiguration.Properties;
using EVBERA.VaultPublisherConfiguration.Services;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration.Forms

{
	public partial class StandardForm : Form
	{
		#region Constructors and Initialization

		/// <summary>
		/// When setSize is true, the panel scrolls vertically down to the hosted control's height.
		/// </summary>
		public StandardForm(PublisherConfigurationCore vpcCore, IConfigControl userControl, bool setSize)
		{
			VPCCore = vpcCore;
			VaultPublisherControl = userControl;
			SetSize = setSize;
			InitializeComponents();
		}

		/// <summary>
		/// Initialize components
		/// </summary>
		private void InitializeComponents()
		{
			try
			{
				// The designer controls, including pnl and the buttons, must exist before anything
				// below touches them.
				InitializeComponent();

				// These defaults are applied at construction. Callers may change them before the
				// form loads, because LoadForm reads them only then.
				EnableControl = true;
				ButtonOkEnable = true;
				ButtonCancelEnable = true;
				ButtonHelpEnable = true;

				Result = new Results(VPCCore, string.Empty);

				if (VaultPublisherControl?.BaseControl != null)
				{
					// Fill docking makes the hosted control follow the panel's size.
					VaultPublisherControl.BaseControl.Dock = DockStyle.Fill;
					pnl.Controls.Add(VaultPublisherControl.BaseControl);
				}
			}
			catch (Exception ex)
			{
				// Errors are shown, not thrown, so the form is still created, possibly with an
				// empty panel.
				string errorMessage = string.Format("{0}/{1}:  Initializing error in 'Standard Vault Publisher Form'", GetType().Name, MethodInfo.GetCurrentMethod().Name);
				if (!string.IsNullOrWhiteSpace(VaultPublisherControl?.DisplayName))
				{
					errorMessage += string.Format(" of '{0}'", VaultPublisherControl.DisplayName);
				}
				errorMessage += string.Format(".\r\n{0}", ex.Message);
				Messages.ShowErrorMessageBox(errorMessage, string.Empty, MessageBoxButtons.OK);
			}
		}

		#endregion Constructors and Initialization

		#region Helper methonds

		/// <summary>
		/// Set texts and icon in form
		/// </summary>
		private void SetTextsAndIconInForm()
		{
			try
			{
				// Set form icon
				Icon = FormIcon ?? IconManager.ApplicationLogo;
				// Set form title
				if (!string.IsNullOrWhiteSpace(FormTitle))
				{
					Text = FormTitle;
				}
				else if (VaultPublisherControl != null && !string.IsNullOrWhiteSpace(VaultPublisherControl.DisplayName))
				{
					Text = VaultPublisherControl.DisplayName;
				}
				else
				{
					Text = PublisherConfigurationCore.AppNameStatic;
				}
				// Set Ok button Enable
				btnOk.Visible = ButtonOkEnable;
				// Set Ok button text
				if (!string.IsNullOrWhiteSpace(ButtonOkText))
				{
					btnOk.Text = ButtonOkText;
				}
				// Set Ok button tool tips
				if (string.IsNullOrWhiteSpace(ButtonOkToolTipText))
				{
					// The default tooltip is written back into the property, so it reads non-empty
					// afterwards.
					ButtonOkToolTipText = Properties.Resources.CommonControls_ConfirmSettings;
				}
				VPCCore.ToolTips.SetToolTip(btnOk, ButtonOkToolTipText);

				// Set Help button Enable
				btnHelp.Visible = ButtonHelpEnable;
				// Set Help button text
				if (!string.IsNullOrWhiteSpace(ButtonHelpText))
				{
					btnHelp.Text = ButtonHelpText;
				}
				// Set Help button tool tips
				if (string.IsNullOrWhiteSpace(ButtonHelpToolTipText))
				{
					ButtonHelpToolTipText = Properties.Resources.CommonControls_Help;
				}
				VPCCore.ToolTips.SetToolTip(btnHelp, ButtonHelpToolTipText);

				// Set Cancel button Enable
				btnCancel.Visible = ButtonCancelEnable;
				// Set Cancel button text
				if (!string.IsNullOrWhiteSpace(ButtonCancelText))
				{
					btnCancel.Text = ButtonCancelText;
				}
				// Set Cancel button tool tips
				if (string.IsNullOrWhiteSpace(ButtonCancelToolTipText))
				{
					ButtonCancelToolTipText = Properties.Resources.CommonControls_LeaveSettingsUnchanged;
				}
				VPCCore.ToolTips.SetToolTip(btnCancel, ButtonCancelToolTipText);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("{0}/{1}: Error while setting texts in StandardForm for '{2}'.\r\n{3}", GetType().Name, MethodInfo.GetCurrentMethod().Name, VaultPublisherControl?.DisplayName, ex.Message));
			}
		}

		/// <summary>
		/// Form Closing if key "Esc" has been pressed
		/// </summary>
		/// <param name="msg">Message</param>
		/// <param name="keyData">Key</param>
		/// <returns>true or false if no</returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Only a plain Esc closes the form. Esc with a modifier goes to normal processing.
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion Helper methonds

		#region Form contol's events

		/// <summary>
		/// Form loading
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event</param>
		private void LoadForm(object sender, EventArgs e)
		{
			try
			{
				SetTextsAndIconInForm();

				// Set form sizes
				if (VaultPublisherControl != null)
				{
					// Adds 30 px of width and 100 px of height beyond the hosted control for the
					// frame and button row. Example: a 400×300 control gives a 430×400 form.
					Size = new Size(VaultPublisherControl.ControlSize.Width + 30, VaultPublisherControl.ControlSize.Height + 100);
					if (SetSize)
					{
						pnl.AutoScroll = true;
						pnl.VerticalScroll.Enabled = true;
						pnl.HorizontalScroll.Enabled = true;
						// A width of 0 sets no horizontal minimum. Only the control's height
						// forces scrolling.
						pnl.AutoScrollMinSize = new Size(0, VaultPublisherControl.ControlSize.Height);
						pnl.ResumeLayout();
					}
				}

				// A read-only form shows OK but keeps it disabled.
				btnOk.Enabled = EnableControl;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format("{0}/{1}: StandardForm load error for '{2}'.\r\n{3}", GetType().Name, MethodInfo.GetCurrentMethod().Name ,VaultPublisherControl?.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Form closing
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event</param>
		private void StandardForm_FormClosing(object sender, FormClosingEventArgs e)
		{
		}

		/// <summary>
		/// Confirmation button event
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event</param>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			try
			{
				// Keeps the dialog open while validating. OK is set only after validation passes.
				DialogResult = DialogResult.None;
				// Set hourglass cursor 
				Cursor = Cursors.WaitCursor;

				Result.ClearResultItems();
				// Validation runs only when a control is hosted. With no BaseControl, OK closes
				// the dialog at once.
				if ((VaultPublisherControl?.BaseControl != null) && (!VaultPublisherControl.IsValidate))
				{
					if (VaultPublisherControl?.ResultItems != null)
					{
						Result.AddItems(VaultPublisherControl?.ResultItems);
						Result.ShowResults();
					}
					// Errors occurred while executing method Is Validate
					return;
				}

				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error during confirmation 'StandardForm' for '{2}'.\r\n{3}.", GetType().Name, MethodInfo.GetCurrentMethod().Name, VaultPublisherControl?.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
			finally
			{
				// Restores the cursor on every path, including the early return after failed
				// validation.
				Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Cancel button event
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event</param>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			try
			{
				// The designer gives this button DialogResult.Cancel, so a modal caller sees
				// Cancel.
				Close();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error during StandardForm closure for '{2}'.\r\n{3}", GetType().Name, MethodInfo.GetCurrentMethod().Name, VaultPublisherControl?.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		/// <summary>
		/// Help button event
		/// </summary>
		/// <param name="sender">Object</param>
		/// <param name="e">Event</param>
		private void ButtonHelp_Click(object sender, EventArgs e)
		{
			try
			{
				FileLibrary.OpenHelpLink();
			}
			catch (Exception ex)
			{
				Messages.ShowErrorMessageBox(string.Format("{0}/{1}: Error while opening help for '{2}'.\r\n{3}", GetType().Name, MethodInfo.GetCurrentMethod().Name, VaultPublisherControl?.DisplayName, ex.Message), string.Empty, MessageBoxButtons.OK);
			}
		}

		protected override bool ProcessDialogKey(Keys keyData)
		{
			// Same Esc rule as ProcessCmdKey. Whichever handler sees the key first closes the
			// form.
			if (ModifierKeys == Keys.None && keyData == Keys.Escape)
			{
				Close();
				return true;
			}
			return base.ProcessDialogKey(keyData);
		}

		#endregion Form contol's events

		#region Public properties

		public IConfigControl VaultPublisherControl { get;}

		public bool SetSize { get; }

		/// <summary>
		/// Get/Set Form title
		/// </summary>
		public string FormTitle { get; set; }

		/// <summary>
		/// Get/Set Form icon
		/// </summary>
		public Icon FormIcon { get; set; }

		/// <summary>
		/// Get/Set Ok button Enable
		/// </summary>
		public bool ButtonOkEnable { get; set; }

		/// <summary>
		/// Get/Set Ok button text
		/// </summary>
		public string ButtonOkText { get; set; }

		/// <summary>
		/// Get/Set Help button Enable
		/// </summary>
		public bool ButtonHelpEnable { get; set; }

		/// <summary>
		/// Get/Set Help button text
		/// </summary>
		public string ButtonHelpText { get; set; }

		/// <summary>
		/// Get/Set Cancel button Enable
		/// </summary>
		public bool ButtonCancelEnable { get; set; }

		/// <summary>
		/// Get/Set Cancel button text
		/// </summary>
		public string ButtonCancelText { get; set; }

		/// <summary>
		/// Get/Set Ok button Tool Tip text
		/// </summary>
		public string ButtonOkToolTipText { get; set; }

		/// <summary>
		/// Get/Set Help button Tool Tip text
		/// </summary>
		public string ButtonHelpToolTipText { get; set; }

		/// <summary>
		/// Get/Set Cancel button Tool Tip text
		/// </summary>
		public string ButtonCancelToolTipText { get; set; }

		/// <summary>
		/// Get/Set Disable control's if form is readonly
		/// </summary>
		public bool EnableControl { get; set; }	

		#endregion Public properties

		#region Internal properties

		internal PublisherConfigurationCore VPCCore { get; }

		/// <summary>
		/// Get/Set Errors class Collection
		/// </summary>
		internal Results Result { get; private set; }

		#endregion Internal properties
	}
}
