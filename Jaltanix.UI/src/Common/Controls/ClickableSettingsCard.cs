using CommunityToolkit.WinUI.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>A settings card that reports a click (pointer, Enter or Space) as one Invoked event, while click is enabled.</summary>
public sealed partial class ClickableSettingsCard : SettingsCard
{
    public event EventHandler? Invoked;

    // SettingsCard starts a click only while IsClickEnabled is set.
    public ClickableSettingsCard() => Click += (_, _) => Invoked?.Invoke(this, EventArgs.Empty);
}
