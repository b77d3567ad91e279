using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class OtsElevationBanner : UserControl
{
    public OtsElevationBanner(MainWindowViewModel viewModel)
    {
        // Set before InitializeComponent so the compiled bindings find the view model when they
        // first run.
        ViewModel = viewModel;
        InitializeComponent();
        // Stops the compiled x:Bind OneWay updates on unload so the view model's change
        // notifications no longer drive this control; a later load binds again.
        Unloaded += (_, _) => Bindings.StopTracking();
        Loaded += (_, _) => Bindings.Update();
    }

    public MainWindowViewModel ViewModel { get; }

    private void OtsElevationInfoBar_Closed(InfoBar sender, InfoBarClosedEventArgs args) => ViewModel.DismissOtsInfoBar();
}
