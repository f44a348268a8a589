// Example host: does the host application's part, so that the settings page can be started and tried.
// Usage: ExampleHost.exe [site address] [folder]
using System;
using System.Drawing;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.SharePointOnline;

namespace ExampleHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // The control is created before Action is assigned because, as the tests show, the
            // settings UI keeps an assigned action only once its control exists.
            IActionSettingUI2 settingUI = new SettingUIFactory2().Create(Guid.Empty);
            Control control = settingUI.CreateControl();
            // Both buttons sit 5 pixels below the control and are aligned to its right edge: for a
            // 400-pixel-wide control, OK starts at x 230 and Cancel at x 315, and the default
            // 75-pixel button width leaves a 10-pixel gap after each.
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(control.Width - 170, control.Bottom + 5) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(control.Width - 85, control.Bottom + 5) };
            Form form = new Form { Text = "SharePoint Online", ClientSize = new Size(control.Width, ok.Bottom + 10), AcceptButton = ok, CancelButton = cancel };
            form.Controls.AddRange(new Control[] { control, ok, cancel });

            // Validity is re-read on every edit, so OK stays disabled while the address or folder
            // is invalid.
            settingUI.SettingValueChanged += (sender, e) => ok.Enabled = settingUI.IsValidSetting;
            SharePointOnlineActionImpl action = new SharePointOnlineActionImpl();
            // Both arguments are optional; a relative or malformed address makes the Uri
            // constructor throw UriFormatException before the form opens.
            if (args.Length > 0)
                action.TargetUri = new Uri(args[0]);
            if (args.Length > 1)
                action.FolderPath = args[1];
            settingUI.Action = action;
            // The event fires only on edits, so the starting state has to be set here once.
            ok.Enabled = settingUI.IsValidSetting;

            if (form.ShowDialog() == DialogResult.OK)
            {
                SharePointOnlineActionImpl created = (SharePointOnlineActionImpl)settingUI.CreateAction();
                Console.WriteLine("Address: " + created.TargetUri);
                Console.WriteLine("Folder: " + created.FolderPath);
                Console.WriteLine("Overwrite: " + created.OverwriteFile);
            }
        }
    }
}
