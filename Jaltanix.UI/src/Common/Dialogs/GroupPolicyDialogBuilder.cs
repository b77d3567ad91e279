/*
 * Builds the explanatory content for a dialog about settings managed by group policy. It stacks
 * localized paragraphs, an informational bar with the managed message, and two sample settings
 * cards, one disabled and one enabled, to preview how the two kinds of setting look. The stack
 * sits in a scroll viewer so long text can scroll inside a 520-wide column.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Dialogs;

internal static class GroupPolicyDialogBuilder
{
    public static UIElement BuildContent(ILocalizationService localization)
    {
        var managedMessage = localization.GetString("GroupPolicy_ManagedMessage");
        var panel = new StackPanel
        {
            Spacing = 12,
            MaxWidth = 520
        };

        // The managed message is passed as a format argument to the explanation and reused as the
        // info bar text, so both show the same wording.
        panel.Children.Add(Paragraph(localization.GetString("GroupPolicy_Explanation", managedMessage)));
        panel.Children.Add(Paragraph(localization.GetString("GroupPolicy_Dialog_Preview")));
        panel.Children.Add(new InfoBar
        {
            IsOpen = true,
            IsClosable = false,
            Severity = InfoBarSeverity.Informational,
            Message = managedMessage
        });
        // These cards are only a preview: their toggles are not bound to any setting, and only
        // IsEnabled tells them apart.
        panel.Children.Add(PreviewCard(localization, "GroupPolicy_Dialog_Managed", isEnabled: false));
        panel.Children.Add(PreviewCard(localization, "GroupPolicy_Dialog_Free", isEnabled: true));
        panel.Children.Add(Paragraph(localization.GetString("GroupPolicy_Dialog_BuiltIn")));

        return new ScrollViewer
        {
            Content = panel,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        };
    }

    private static TextBlock Paragraph(string text) => new()
    {
        Text = text,
        TextWrapping = TextWrapping.Wrap
    };

    /// <summary>
    /// keyPrefix picks two keys: for example, GroupPolicy_Dialog_Free gives
    /// GroupPolicy_Dialog_Free_Name and GroupPolicy_Dialog_Free_Description.
    /// </summary>
    private static SettingsCard PreviewCard(ILocalizationService localization, string keyPrefix, bool isEnabled)
    {
        return new SettingsCard
        {
            Header = localization.GetString(keyPrefix + "_Name"),
            Description = localization.GetString(keyPrefix + "_Description"),
            IsEnabled = isEnabled,
            Content = new ToggleSwitch
            {
                OnContent = localization.GetString("Common_On"),
                OffContent = localization.GetString("Common_Off")
            }
        };
    }
}
