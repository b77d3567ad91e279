/*
 * Builds an open info bar whose title and message bind to the view model; closing it runs the
 * banner's handler.
 */
using Microsoft.UI.Xaml.Controls;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of OtsElevationBanner.xaml, built in code.</summary>
public sealed partial class OtsElevationBanner
{
    private CodeBindings Bindings;

    private void InitializeComponent()
    {
        Bindings = new CodeBindings(() => ViewModel);
        var infoBar = new InfoBar { IsOpen = true };
        Bindings.Set(infoBar, InfoBar.TitleProperty, "OtsInfoBarTitle");
        Bindings.Set(infoBar, InfoBar.MessageProperty, "OtsInfoBarMessage");
        infoBar.Closed += OtsElevationInfoBar_Closed;
        Content = infoBar;
    }
}
