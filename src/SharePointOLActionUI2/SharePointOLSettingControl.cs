/*
 * Edits a SharePointOnlineActionImpl through a user control. The constructor loads a default
 * address and folder into a new action, and UpdateUI copies the action's values into the text
 * boxes and check box. Each change handler writes the edited value back into that same action and
 * raises SettingsValueChanged. The test button checks a connection using a separate action built
 * from the current text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Globalization;
using SharePointOnlineActionUI2.Properties;
using Mivolix.Action.SharePointOnline;

namespace SharePointOLActionUI2
{
    public partial class SharePointOLSettingControl : UserControl
    {
        private SharePointOnlineActionImpl action = new SharePointOnlineActionImpl();

        public SharePointOLSettingControl()
        {
            InitializeComponent();

            action = new SharePointOnlineActionImpl();

            try
            {
                action.TargetUri = new Uri("https://example.onmicrosoft.com/");
                action.FolderPath = "Shared Documents";
            }
            catch
            {
            }
            // InitializeComponent has already attached the handlers, so filling the fields here
            // also runs them, but FireChange finds no subscriber yet.
            UpdateUI();
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public SharePointOnlineActionImpl Action
        {
            get
            {
                return action;
            }
            set
            {
                // Assigning null leaves the fields showing their previous values; the handlers
                // then skip writing and only raise SettingsValueChanged.
                action = value;
                UpdateUI();
            }

        }

        /// <summary>
        /// Setting Text or Checked to a different value raises the matching change handler, so each
        /// assignment here also writes back into action and raises SettingsValueChanged.
        /// </summary>
        void UpdateUI()
        {
            if (action != null)
            {
                if (action.TargetUri != null)
                    addressText.Text = action.TargetUri.ToString();
                else
                    addressText.Text = String.Empty;
                overwriteCheck.Checked = action.OverwriteFile;

                if (action.FolderPath != null)
                    folderPath.Text = action.FolderPath;
                else
                    folderPath.Text = string.Empty;
            }
        }

        public event System.EventHandler SettingsValueChanged;

        private void addressText_TextChanged(object sender, EventArgs e)
        {
            if (action != null)
            {
                // Only an absolute address is kept: text such as "contoso" or an empty box throws,
                // and TargetUri becomes null, which makes IsValidSetting report false.
                try
                {
                    action.TargetUri = new Uri(addressText.Text, UriKind.Absolute);
                }
                catch
                {
                    action.TargetUri = null;
                }
            }
            FireChange();
        }

        private void FireChange()
        {
            if (SettingsValueChanged != null)
                SettingsValueChanged(this, EventArgs.Empty);
        }

        private void overwriteCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (action != null)
            {
                action.OverwriteFile = overwriteCheck.Checked;
            }
            FireChange();

        }

        /// <summary>
        /// Returns RightAlign and RtlReading when the control or, failing that, the current UI
        /// culture reads right to left; otherwise it returns 0.
        /// </summary>
        private static MessageBoxOptions GetMessageBoxOptions(Control control)
        {
            MessageBoxOptions options = 0;
            if (control != null && control.RightToLeft == RightToLeft.Yes)
            {
                return MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            else if (CultureInfo.CurrentUICulture.TextInfo.IsRightToLeft)
            {
                options |= MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading;
            }
            return options;
        }

        private void testConnectionButton_Click(object sender, EventArgs e)
        {
            SharePointOnlineActionImpl testAction;

            try
            {
                // The test uses a fresh action built from the current text rather than the edited
                // action, so OverwriteFile plays no part and the edited settings stay untouched.
                testAction = new SharePointOnlineActionImpl();
                testAction.FolderPath = folderPath.Text;
                // new Uri(string) throws on an empty or relative address, which reaches the catch
                // and shows the same failure message as a failed test.
                testAction.TargetUri = new Uri(addressText.Text);
                   
                if (testAction.TestConnection())
                    MessageBox.Show(this, Resources.Message_ConnectionTest_Success, Resources.Message_ConnectionTest_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1, GetMessageBoxOptions(this));
                else
                    MessageBox.Show(this, Resources.Message_ConnectionTest_Fail, Resources.Message_ConnectionTest_Title,
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1, GetMessageBoxOptions(this));
            }
            catch
            {
                MessageBox.Show(this, Resources.Message_ConnectionTest_Fail, Resources.Message_ConnectionTest_Title,
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                    MessageBoxDefaultButton.Button1, GetMessageBoxOptions(this));
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void folderPath_TextChanged(object sender, EventArgs e)
        {
            // The folder text is stored as typed, including empty text, which IsValidSetting
            // treats as invalid.
            if (action != null)
                action.FolderPath = folderPath.Text;
            FireChange();
        }
    }
}
