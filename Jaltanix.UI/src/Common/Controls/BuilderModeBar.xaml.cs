using System.CodeDom.Compiler;

using CommunityToolkit.WinUI.Controls;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>
/// The global Builder-mode bar, shown at the top of the window while a builder mode (Build Config,
/// Autounattend) is active. It carries the mode banner, the Save button, the Save-As menu, the Cancel
/// exit, and the builder's ISO targeting: what the built ISO creates (Config or Autounattend) and
/// which machine it is for (a Windows version plus optionally all hardware).
/// </summary>
public sealed partial class BuilderModeBar : UserControl
{
    private readonly ILogService _logService;

    public BuilderModeBar(BuilderModeBarViewModel viewModel, ILogService logService)
    {
        ViewModel = viewModel;
        _logService = logService;
        this.InitializeComponent();
        // Stops x:Bind tracking once the bar is unloaded, so the view model's change notifications
        // no longer reach this control; a later load binds again.
        this.Unloaded += (_, _) => Bindings.StopTracking();
        this.Loaded += (_, _) => Bindings.Update();
    }

    public BuilderModeBarViewModel ViewModel { get; }

    /// <summary>
    /// Fits the bar to the space the host gives it, demoting its parts in priority order (see
    /// <see cref="ModeBarLayout"/>). The description and targeting parts are the ones handed over
    /// for demotion.
    /// </summary>
    public void Fit(double available)
    {
        // Passes 4 as laneSpan and a 12-pixel right margin for the inline banner; the
        // column spacing in the XAML is also 12.
        ModeBarLayout.Fit(available, BarGrid, BuilderModeDescriptionText, BuilderTargetPanel,
            laneSpan: 4, inlineBannerMargin: new Thickness(0, 0, 12, 0));
    }

    private void BuilderSaveButton_Click(object sender, RoutedEventArgs e)
    {
        // Checks CanExecute first, so a click while the command is disabled does nothing.
        if (ViewModel.SaveCommand.CanExecute(null))
        {
            ViewModel.SaveCommand.Execute(null);
        }
    }

    private void BuilderCancelButton_Click(object sender, RoutedEventArgs e)
    {
        if (ViewModel.CancelCommand.CanExecute(null))
        {
            ViewModel.CancelCommand.Execute(null);
        }
    }

    private void BuilderConfigRadio_Checked(object sender, RoutedEventArgs e)
    {
        ViewModel.SelectConfigTarget();
    }

    private void BuilderAutounattendRadio_Checked(object sender, RoutedEventArgs e)
    {
        ViewModel.SelectAutounattendTarget();
    }

    private void BuilderOtherHardwareCheck_Changed(object sender, RoutedEventArgs e)
    {
        // One handler serves both Checked and Unchecked; IsChecked can be null, and only true
        // counts as on.
        ViewModel.SetShowOtherHardwareAsync(BuilderOtherHardwareCheck.IsChecked == true)
            .FireAndForget(_logService);
    }

    private void BuilderTargetWindowsFlyout_Opening(object sender, object e)
    {
        if (sender is not MenuFlyout flyout)
        {
            return;
        }

        // The menu is rebuilt on every opening, so the check marks follow the view model's current
        // target and release list instead of a snapshot taken when the bar was built.
        flyout.Items.Clear();
        foreach (var release in ViewModel.TargetReleases)
        {
            flyout.Items.Add(TargetWindowsItem(release.Name, release.Build));
        }

        // The any-version choice always comes last, after a separator, whether or not the release
        // list is empty.
        flyout.Items.Add(new MenuFlyoutSeparator());
        flyout.Items.Add(TargetWindowsItem(ViewModel.AllVersionsText, null));
    }

    /// <summary>
    /// A Windows-version item that sets the target when chosen. A null build is the any-version
    /// choice. The target is applied by a fire-and-forget call from the menu's Click.
    /// </summary>
    private RadioMenuFlyoutItem TargetWindowsItem(string text, int? build)
    {
        var item = new RadioMenuFlyoutItem { Text = text, GroupName = "BuilderTargetWindows" };
        // A null TargetBuild checks the any-version item, because null equals null here.
        item.IsChecked = ViewModel.TargetBuild == build;
        item.Click += (_, _) => ViewModel.SetTargetWindowsAsync(build).FireAndForget(_logService);
        return item;
    }
}
