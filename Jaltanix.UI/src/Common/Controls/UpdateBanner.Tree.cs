using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of UpdateBanner.xaml, built in code.</summary>
public sealed partial class UpdateBanner
{
    private CodeBindings Bindings;
    private InfoBar UpdateInfoBar;

    private void InitializeComponent()
    {
        Bindings = new CodeBindings(() => ViewModel);
        UpdateInfoBar = new InfoBar();
        Bindings.Set(UpdateInfoBar, InfoBar.TitleProperty, "UpdateInfoBarTitle");
        Bindings.Set(UpdateInfoBar, InfoBar.MessageProperty, "UpdateInfoBarMessage");
        Bindings.Set(UpdateInfoBar, InfoBar.SeverityProperty, "UpdateInfoBarSeverity");
        // Two-way, so the bar's own close leaves the binding in place for a later offer to open it again.
        Bindings.Set(UpdateInfoBar, InfoBar.IsOpenProperty, "IsUpdateInfoBarOpen", mode: BindingMode.TwoWay);
        UpdateInfoBar.Closed += UpdateInfoBar_Closed;
        Content = UpdateInfoBar;
    }
}
