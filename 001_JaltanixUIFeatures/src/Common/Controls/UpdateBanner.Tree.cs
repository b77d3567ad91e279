using Microsoft.UI.Xaml.Controls;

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
        UpdateInfoBar.Closed += UpdateInfoBar_Closed;
        Content = UpdateInfoBar;
    }
}
