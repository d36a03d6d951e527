/*
 * Shows modal message boxes with one fixed icon per severity. Each public method passes its text,
 * caption and buttons to one private helper, which puts the application name in place of a null or
 * empty caption and returns the button the user clicked.
 */
using System.Windows.Forms;

namespace EVBERA.VaultPublisherConfiguration
{
    /// <summary>
    /// Message boxes of the publisher, captioned with the application name when no caption is given.
    /// </summary>
    public static class Messages
    {
        public static DialogResult ShowErrorMessageBox(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Error);
        }

        public static DialogResult ShowWarningMessageBox(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Warning);
        }

        public static DialogResult ShowInfoMessageBox(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.OK)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Defaults to Yes and No buttons, so callers check for DialogResult.Yes or No unless they
        /// pass other buttons.
        /// </summary>
        public static DialogResult ShowQuestionMessageBox(string text, string caption = "", MessageBoxButtons buttons = MessageBoxButtons.YesNo)
        {
            return Show(text, caption, buttons, MessageBoxIcon.Question);
        }

        private static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // A caption of only spaces is not empty, so it is kept as given.
            return MessageBox.Show(text, string.IsNullOrEmpty(caption) ? PublisherConfigurationCore.AppNameStatic : caption, buttons, icon);
        }
    }
}
