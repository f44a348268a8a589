// Stand-in for the host application's plug-in contract (Mivolix.Action). The real host hands these
// types in; this file holds only the members the plug-in implements and the host calls.
using System;
using System.Windows.Forms;

namespace Mivolix.Action
{
    /// <summary>
    /// An action the host runs.
    /// </summary>
    public interface IAction
    {
    }

    /// <summary>
    /// The settings UI of an action, as the host talks to it.
    /// </summary>
    public interface IActionSettingUI2
    {
        IAction Action { get; set; }
        Control CreateControl();
        IAction CreateAction();
        bool IsValidSetting { get; }
        event EventHandler SettingValueChanged;
    }

    /// <summary>
    /// Creates the settings UI for an action type.
    /// </summary>
    public interface IActionSettingUIFactory2
    {
        IActionSettingUI2 Create(Guid typeId);
    }
}
