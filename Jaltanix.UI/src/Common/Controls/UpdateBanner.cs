/*
 * Shows an update info bar whose action button follows the update-check view model: a relaunch
 * button comes before an install-now button, and there is no button otherwise. Relevant property
 * changes rebuild the button on the UI thread. The handler is detached on unload and re-attached
 * on load, and closing the bar dismisses it through the view model.
 */
#nullable enable

using System.ComponentModel;
using Microsoft.Extensions.DependencyInjection;
using Jaltanix.UI.Features.Common.Interfaces;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.UI.Features.Common.Helpers;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class UpdateBanner : UserControl
{
    private readonly IDispatcherService _dispatcherService = App.Services.GetRequiredService<IDispatcherService>();

    public UpdateBanner(UpdateCheckViewModel viewModel)
    {
        ViewModel = viewModel;
        this.InitializeComponent();
        UpdateActionButton();
        ViewModel.PropertyChanged += ViewModel_PropertyChanged;
        this.Unloaded += (_, _) =>
        {
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            Bindings.StopTracking();
        };
        this.Loaded += (_, _) =>
        {
            // Removing the handler first stops a repeated Loaded, or the constructor's own
            // subscription, from attaching it twice.
            ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
            ViewModel.PropertyChanged += ViewModel_PropertyChanged;
            // This refreshes the compiled bindings that were stopped on unload, and rebuilds the
            // button because state may have changed while unloaded.
            Bindings.Update();
            UpdateActionButton();
        };
    }

    public UpdateCheckViewModel ViewModel { get; }

    private void ViewModel_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        // Only the four properties that shape the button trigger a rebuild.
        if (e.PropertyName is
            nameof(UpdateCheckViewModel.IsUpdateActionButtonVisible) or
            nameof(UpdateCheckViewModel.InstallNowButtonText) or
            nameof(UpdateCheckViewModel.IsRelaunchButtonVisible) or
            nameof(UpdateCheckViewModel.RelaunchButtonText))
        {
            // The rebuild goes through the dispatcher so the button is created on the UI thread,
            // whichever thread raised the change.
            _dispatcherService.RunOnUIThread(UpdateActionButton);
        }
    }

    private void UpdateActionButton()
    {
        // A fresh button is built on each call. If both flags are true, relaunch wins, and if
        // neither is true the action button is cleared to null.
        UpdateInfoBar.ActionButton = ViewModel is { IsRelaunchButtonVisible: true }
            ? new Button
            {
                Content = ViewModel.RelaunchButtonText,
                Command = ViewModel.RelaunchCommand,
                Style = CodeBuiltStyle.Named("AccentButtonStyle")
            }
            : ViewModel is { IsUpdateActionButtonVisible: true }
                ? new Button
                {
                    Content = ViewModel.InstallNowButtonText,
                    Command = ViewModel.InstallUpdateCommand,
                    Style = CodeBuiltStyle.Named("AccentButtonStyle")
                }
                : null;
    }

    private void UpdateInfoBar_Closed(InfoBar sender, InfoBarClosedEventArgs args)
    {
        ViewModel.DismissUpdateInfoBar();
    }
}
