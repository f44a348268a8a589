/*
 * Adapts SharePointOLSettingControl to IActionSettingUI2: CreateControl builds the control and
 * relays its SettingsValueChanged as SettingValueChanged with this object as sender. CreateAction
 * snapshots the edited values, and IsValidSetting checks them. Before CreateControl, Action is
 * null and CreateAction returns a default action.
 */
using System;
using Mivolix.Action;
using Mivolix.Action.SharePointOnline;
using System.Windows.Forms;
using System.Resources;

namespace SharePointOLActionUI2
{
    class SharePointOnlineSettingsUI : IActionSettingUI2, IDisposable
    {
        private SharePointOLSettingControl control;

        public IAction Action
        {
            get { return (control != null) ? control.Action : null; }
            set 
            {
                try
                {
                    if (control != null
                    && value != null)
                    {
                        // A value that is not a SharePointOnlineActionImpl makes the cast throw
                        // and is ignored, as is null or a call made before CreateControl.
                        control.Action = (SharePointOnlineActionImpl)value;
                    }
                }
                catch
                {
                }
            }
        }

        public Control CreateControl()
        {
            control = new SharePointOLSettingControl();
            control.SettingsValueChanged += new EventHandler(control_SettingsValueChanged);
            return control;
        }

        private void control_SettingsValueChanged(object sender, EventArgs e)
        {
            if (SettingValueChanged != null) SettingValueChanged(this, e);
        }

        public IAction CreateAction()
        {
            // Copying the three values into a new action means the result does not share the
            // control's object.
            SharePointOnlineActionImpl action = new SharePointOnlineActionImpl();
            if (control != null)
            {
                action.OverwriteFile = control.Action.OverwriteFile;
                action.TargetUri = control.Action.TargetUri;
                action.FolderPath = control.Action.FolderPath;
            }
            return action;
        }

        public void Dispose()
        {
        }

        public bool IsValidSetting
        {
            get
            {
                return control != null && control.Action != null &&
                    control.Action.TargetUri != null && !string.IsNullOrEmpty(control.Action.FolderPath);
            }
        }

        public event EventHandler SettingValueChanged;
    }

}
