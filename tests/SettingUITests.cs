/*
 * xUnit tests that drive the SharePoint Online settings UI through the host's IActionSettingUI2
 * contract and through its concrete control, whose child controls are found by name. Each test
 * builds a fresh UI from the factory; most then create the control before assigning an action,
 * because without a control the UI does not keep the assignment. The tests cover layout from
 * resources, two-way binding between fields and action, validity rules and the copy made by
 * CreateAction. They also run TestConnection against a local Python http.server process serving a
 * temporary folder tree.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Mivolix.Action;
using Mivolix.Action.SharePointOnline;
using SharePointOLActionUI2;
using Xunit;

namespace SharePointOnlineActionUI2.Tests
{
    public class SettingUITests
    {
        /// <summary>
        /// An IAction of another type, used to show that the UI ignores actions that are not
        /// SharePointOnlineActionImpl.
        /// </summary>
        private class OtherAction : IAction
        {
        }

        private static IActionSettingUI2 CreateSettingUI()
        {
            // A new random type id is passed on each call; the factory still returns the
            // SharePoint settings UI, as the first test checks.
            return new SettingUIFactory2().Create(Guid.NewGuid());
        }

        private static SharePointOLSettingControl CreateControl(IActionSettingUI2 ui)
        {
            return (SharePointOLSettingControl)ui.CreateControl();
        }

        private static SharePointOnlineActionImpl NewAction(string address, string folder, bool overwrite)
        {
            return new SharePointOnlineActionImpl { TargetUri = new Uri(address), FolderPath = folder, OverwriteFile = overwrite };
        }

        [Fact]
        public void FactoryGivesTheSharePointOnlineSettingsUI()
        {
            Assert.Equal("SharePointOnlineSettingsUI", CreateSettingUI().GetType().Name);
        }

        [Fact]
        public void ControlIsLaidOutFromItsResources()
        {
            Control control = CreateControl(CreateSettingUI());
            // ControlCollection's string indexer returns null for an unknown name, so a renamed
            // child control makes these tests fail with NullReferenceException.
            Control label2 = control.Controls["label2"], address = control.Controls["addressText"];
            Control label1 = control.Controls["label1"], folder = control.Controls["folderPath"];
            Control overwrite = control.Controls["overwriteCheck"], test = control.Controls["testConnectionButton"];

            Assert.Equal("Site address:", label2.Text);
            Assert.Equal("Folder:", label1.Text);
            Assert.False(string.IsNullOrEmpty(overwrite.Text));
            Assert.False(string.IsNullOrEmpty(test.Text));
            // The fields must run top to bottom in the order address, folder, overwrite, with the
            // address box to the right of its label.
            Assert.True(address.Left >= label2.Right && folder.Top > address.Bottom && overwrite.Top > folder.Bottom);
            Assert.True(test.Top > overwrite.Top && control.Height >= test.Bottom);
            // The tab order must follow the visual order: each label comes just before its field,
            // then the checkbox and then the button.
            Assert.Equal(new[] { 0, 1, 2, 3, 4, 5 }, new[] { label2.TabIndex, address.TabIndex, label1.TabIndex, folder.TabIndex, overwrite.TabIndex, test.TabIndex });
            // A new page shows the action's default address and folder that it stores and saves.
            SharePointOnlineActionImpl action = ((SharePointOLSettingControl)control).Action;
            Assert.Equal(action.TargetUri.ToString(), address.Text);
            Assert.Equal(action.FolderPath, folder.Text);
        }

        [Fact]
        public void SettingActionFillsTheFields()
        {
            IActionSettingUI2 ui = CreateSettingUI();
            Control control = CreateControl(ui);

            // Assigning after the control exists pushes all three values into the fields, and the
            // address text keeps its trailing slash.
            ui.Action = NewAction("https://contoso.example/sites/team/", "Reports", true);

            Assert.Equal("https://contoso.example/sites/team/", control.Controls["addressText"].Text);
            Assert.Equal("Reports", control.Controls["folderPath"].Text);
            Assert.True(((CheckBox)control.Controls["overwriteCheck"]).Checked);
        }

        [Fact]
        public void NullOrForeignActionIsIgnored()
        {
            IActionSettingUI2 ui = CreateSettingUI();
            Control control = CreateControl(ui);
            ui.Action = NewAction("https://contoso.example/", "Reports", false);
            IAction before = ui.Action;
            // Neither null nor a foreign action replaces the stored one; Assert.Same checks that
            // the very same instance is kept and the fields are unchanged.
            ui.Action = null;
            ui.Action = new OtherAction();

            Assert.Same(before, ui.Action);
            Assert.Equal("https://contoso.example/", control.Controls["addressText"].Text);
            Assert.Equal("Reports", control.Controls["folderPath"].Text);
        }

        [Fact]
        public void EditsUpdateTheActionAndRaiseSettingValueChanged()
        {
            IActionSettingUI2 ui = CreateSettingUI();
            SharePointOLSettingControl control = CreateControl(ui);
            int raised = 0;
            // The sender is the settings UI object, not the control.
            ui.SettingValueChanged += (sender, e) => { Assert.Same(ui, sender); raised++; };

            control.Controls["addressText"].Text = "https://contoso.example/sites/team/";
            control.Controls["folderPath"].Text = "Reports";
            ((CheckBox)control.Controls["overwriteCheck"]).Checked = true;

            // Each of the three edits changes a value and raises exactly one event, and the edits
            // are written straight back into the control's action.
            Assert.Equal(3, raised);
            Assert.Equal(new Uri("https://contoso.example/sites/team/"), control.Action.TargetUri);
            Assert.Equal("Reports", control.Action.FolderPath);
            Assert.True(control.Action.OverwriteFile);
            Assert.True(ui.IsValidSetting);
        }

        [Theory]
        [InlineData("sites/team", "Reports")]
        [InlineData("http://", "Reports")]
        [InlineData("https://contoso.example/", "")]
        public void RelativeOrMalformedAddressOrEmptyFolderIsInvalid(string address, string folder)
        {
            IActionSettingUI2 ui = CreateSettingUI();
            Control control = CreateControl(ui);
            // The test starts from a valid action, so the invalid result comes only from the
            // edited pair: a relative address, a scheme with no host, or an empty folder.
            ui.Action = NewAction("https://contoso.example/", "Reports", false);

            control.Controls["addressText"].Text = address;
            control.Controls["folderPath"].Text = folder;

            Assert.False(ui.IsValidSetting);
        }

        [Fact]
        public void CreateActionCopiesTheSettings()
        {
            IActionSettingUI2 ui = CreateSettingUI();
            SharePointOLSettingControl control = CreateControl(ui);
            ui.Action = NewAction("https://contoso.example/", "Reports", true);

            SharePointOnlineActionImpl created = (SharePointOnlineActionImpl)ui.CreateAction();

            // CreateAction returns a new object rather than the control's action, so later edits
            // on the page do not reach the created action.
            Assert.NotSame(control.Action, created);
            Assert.Equal(new Uri("https://contoso.example/"), created.TargetUri);
            Assert.Equal("Reports", created.FolderPath);
            Assert.True(created.OverwriteFile);
        }

        [Fact]
        public void WithoutControlActionIsNullAndCreateActionGivesDefaults()
        {
            IActionSettingUI2 ui = CreateSettingUI();
            ui.Action = NewAction("https://contoso.example/", "Reports", true);
            SharePointOnlineActionImpl created = (SharePointOnlineActionImpl)ui.CreateAction();

            // With no control, the assigned action is dropped: Action reads null, and CreateAction
            // gives a null address, a null folder and false for overwrite.
            Assert.Null(ui.Action);
            Assert.Null(created.TargetUri);
            Assert.Null(created.FolderPath);
            Assert.False(created.OverwriteFile);
        }

        [Fact]
        public void TestConnectionAsksTheServerForTheFolder()
        {
            string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(root, "Shared Documents"));
            // Port 0 lets the system choose a free port, which is read and then released so that
            // the server process can bind to it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            // The SharePoint Online stand-in named in the README.
            Process server = Process.Start(new ProcessStartInfo("python3", "-m http.server " + port + " --bind 127.0.0.1 --directory \"" + root + "\"") { UseShellExecute = false });
            try
            {
                string address = "http://127.0.0.1:" + port + "/";
                // The loop polls the server root up to 100 times, 100 ms apart (about 10 seconds),
                // because an empty folder resolves to the site address itself.
                for (int tries = 0; tries < 100 && !NewAction(address, "", false).TestConnection(); tries++)
                    Thread.Sleep(100);

                // The space in the folder name is escaped in the request URI, and http.server
                // answers an existing folder with 200; the missing folder gets a 404, which
                // GetResponse throws as a WebException, so TestConnection returns false.
                Assert.True(NewAction(address, "Shared Documents", false).TestConnection());
                Assert.False(NewAction(address, "Missing", false).TestConnection());
            }
            finally
            {
                // The server is killed and the temporary tree is deleted even when an assertion
                // fails.
                server.Kill();
                Directory.Delete(root, true);
            }
        }
    }
}
