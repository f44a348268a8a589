using System;
using System.Runtime.InteropServices;
using Mivolix.Action;
using System.Windows.Forms;

namespace Mivolix.Action
{
    /// <summary>
    /// Interface for instanciate the SettingUI objects.
    /// </summary>
    public class SettingUIFactory2 : IActionSettingUIFactory2
    {
        /// <summary>
        /// Create a SettingUI object.
        /// The guid is the type id.
        /// </summary>
        /// <param name="typeId"> Type id of the action. </param>
        public IActionSettingUI2 Create(Guid typeId)
        {
            return new SharePointOLActionUI2.SharePointOnlineSettingsUI();
        }
    }
}
