using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Helpers;

/// <summary>Dialog controls that tell a screen reader what they did.</summary>
internal static class DialogAccessibilityHelper
{
    /// <summary>
    /// A checkbox that announces its new state when toggled; inside a ContentDialog a screen reader
    /// otherwise says nothing on Space.
    /// </summary>
    public static CheckBox AnnouncedCheckBox(string text, bool isChecked, ILocalizationService localization)
    {
        var box = new CheckBox { Content = text, IsChecked = isChecked };
        void Announce(bool on)
        {
            var state = localization.GetString(on ? "Common_Checked" : "Common_Unchecked");
            (FrameworkElementAutomationPeer.FromElement(box) ?? FrameworkElementAutomationPeer.CreatePeerForElement(box))
                ?.RaiseNotificationEvent(AutomationNotificationKind.ActionCompleted,
                    AutomationNotificationProcessing.ImportantMostRecent, $"{text}: {state}", "CheckBoxToggled");
        }

        box.Checked += (_, _) => Announce(true);
        box.Unchecked += (_, _) => Announce(false);
        return box;
    }
}
