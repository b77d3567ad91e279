/*
 * Builds the whole main window in code: the stacked mode bars over a NavigationView whose content
 * is the frame with a loader laid over it. Choosing a navigation item (by click, Ctrl+digit, back
 * step or Select) raises SelectionChanged, and NavigateAsync then decides the move. It skips
 * repeats, applies the nav lock or builder-mode gate, records the arrival in the history, and lets
 * the curtain build the page. The bars' visibility is re-evaluated from the mode, review, update
 * and elevation state whenever any of them reports a change.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Helpers;
using Jaltanix.UI.ViewModels;

namespace Jaltanix.UI;

/// <summary>
/// The main window: the mode bars and banners over the left navigation and its frame. A tag of
/// NavAccelerators.Tags is shown only when its page is part of the program (<see cref="Pages"/>).
/// </summary>
public sealed class MainWindow : Window
{
    /// <summary>The page behind each navigation tag.</summary>
    internal static readonly IReadOnlyDictionary<string, Type> Pages = new Dictionary<string, Type>
    {
        ["SoftwareApps"] = typeof(Features.SoftwareApps.SoftwareAppsPage),
        ["Optimize"] = typeof(Features.Optimize.OptimizePage),
        ["Customize"] = typeof(Features.Customize.CustomizePage),
        ["Autounattend"] = typeof(Features.Autounattend.AutounattendPage),
        ["WimUtil"] = typeof(Features.WimUtil.WimUtilPage),
        ["Settings"] = typeof(Features.Settings.SettingsPage),
    };

    /// <summary>
    /// The built-in settings entry is hidden; Settings is an ordinary tag in Pages and gets its own
    /// item.
    /// </summary>
    private readonly NavigationView _navigation = new() { IsSettingsVisible = false };
    private readonly Frame _frame = new();
    private readonly NavHistory _history = new();
    private readonly PageCurtain _curtain;
    private readonly IApplicationModeService _mode;
    private readonly IConfigReviewModeService _review;
    private readonly IDialogService _dialogs;
    private readonly ILocalizationService _localization;
    private readonly BuilderModeBar _builderBar;
    private readonly ReviewModeBar _reviewBar;
    private readonly UpdateBanner _updateBanner;
    private readonly OtsElevationBanner _otsBanner;
    private readonly UpdateCheckViewModel _updateCheck;
    private readonly MainWindowViewModel _main;
    /// <summary>
    /// The tag of the last navigation that got past the gate; it is null until the first
    /// navigation, and NavigateAsync compares against it to ignore repeats.
    /// </summary>
    private string? _currentTag;

    public MainWindow(
        ILogService logService,
        IApplicationModeService mode,
        IConfigReviewModeService review,
        IDialogService dialogs,
        ILocalizationService localization,
        BuilderModeBarViewModel builderBar,
        ReviewModeBarViewModel reviewBar,
        UpdateCheckViewModel updateCheck,
        MainWindowViewModel main,
        PendingRestartViewModel pendingRestart,
        MemoryDiagnostics diagnostics)
    {
        _mode = mode;
        _review = review;
        _dialogs = dialogs;
        _localization = localization;
        _updateCheck = updateCheck;
        _main = main;
        Title = "Jaltanix";

        // Only tags that also have a page in Pages get an item, and they appear in
        // NavAccelerators' order.
        foreach (string tag in NavAccelerators.Tags.Where(Pages.ContainsKey))
        {
            // For example, "Optimize" looks up "Nav_Optimize", and the tag itself is passed as the
            // fallback text; SoftwareApps is the one tag whose resource key differs from its name.
            string key = tag == "SoftwareApps" ? "Nav_SoftwareAndApps" : "Nav_" + tag;
            _navigation.MenuItems.Add(new NavigationViewItem { Content = localization.GetStringOrDefault(key, tag), Tag = tag });
        }

        // The loader covers the frame while a cold page builds (PageCurtain).
        var loader = new RocketLoader();
        var pageHost = new Grid();
        pageHost.Children.Add(_frame);
        // The loader is added after the frame in the same grid cell, so it draws on top of the
        // frame.
        pageHost.Children.Add(loader);
        _navigation.Content = pageHost;
        _curtain = new PageCurtain(_frame, loader, logService);
        // --diag writes a snapshot on each navigation (nothing otherwise).
        _frame.Navigated += (_, args) => diagnostics.LogNavigation((Page)args.Content);
        // A null container or a non-string tag becomes a null tag, which NavigateAsync ignores.
        _navigation.SelectionChanged += (_, args) =>
            NavigateAsync(args.SelectedItemContainer?.Tag as string).FireAndForget(logService, nameof(NavigateAsync));
        _navigation.BackRequested += (_, _) => GoBack();
        _navigation.IsBackEnabled = false;

        // Ctrl+1 to Ctrl+6 pick the tags in NavAccelerators' order.
        for (var key = VirtualKey.Number1; key <= VirtualKey.Number9; key++)
        {
            var accelerator = new KeyboardAccelerator { Key = key, Modifiers = VirtualKeyModifiers.Control };
            accelerator.Invoked += (sender, args) =>
            {
                // The key press is marked handled even when TagFor gives a tag with no item, in
                // which case Select finds nothing and the selection stays as it is.
                args.Handled = true;
                Select(NavAccelerators.TagFor(sender.Key));
            };
            _navigation.KeyboardAccelerators.Add(accelerator);
        }

        _builderBar = new BuilderModeBar(builderBar, logService);
        _reviewBar = new ReviewModeBar(reviewBar);
        _updateBanner = new UpdateBanner(updateCheck);
        _otsBanner = new OtsElevationBanner(main);
        var bars = new StackPanel();
        bars.Children.Add(_updateBanner);
        bars.Children.Add(_otsBanner);
        bars.Children.Add(_builderBar);
        bars.Children.Add(_reviewBar);
        bars.Children.Add(new PendingRestartBar { ViewModel = pendingRestart });
        // Both mode bars are told the width of the bar stack so they can lay themselves out for
        // it.
        bars.SizeChanged += (_, args) =>
        {
            _builderBar.Fit(args.NewSize.Width);
            _reviewBar.Fit(args.NewSize.Width);
        };

        var root = new Grid();
        // Row 0 sizes to the visible bars; the navigation fills the rest of the window in row 1.
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition());
        Grid.SetRow(_navigation, 1);
        root.Children.Add(bars);
        root.Children.Add(_navigation);
        Content = root;

        mode.ModeChanged += (_, _) => ShowBars();
        review.ReviewModeChanged += (_, _) => ShowBars();
        updateCheck.PropertyChanged += (_, _) => ShowBars();
        main.PropertyChanged += (_, _) => ShowBars();
        // This first call sets the initial visibility before any change event has fired.
        ShowBars();
        updateCheck.CheckForUpdatesOnStartupAsync(false).FireAndForget(logService, nameof(UpdateCheckViewModel.CheckForUpdatesOnStartupAsync));

        // Setting the first item raises SelectionChanged; _currentTag is still null, so this opens
        // the first page.
        if (_navigation.MenuItems.Count > 0)
            _navigation.SelectedItem = _navigation.MenuItems[0];
    }

    /// <summary>Selects the item of a tag, which navigates to its page.</summary>
    internal void Select(string? tag)
    {
        // Every item was created with a string tag, so the cast holds, and a null or unknown tag
        // matches no item and changes nothing.
        var item = _navigation.MenuItems.OfType<NavigationViewItem>().FirstOrDefault(i => (string)i.Tag == tag);
        if (item is not null)
            _navigation.SelectedItem = item;
    }

    /// <summary>Each bar shows while its state holds.</summary>
    private void ShowBars()
    {
        _builderBar.Visibility = Show(_mode.CurrentMode == JaltanixMode.Builder);
        _reviewBar.Visibility = Show(_review.IsInReviewMode);
        _updateBanner.Visibility = Show(_updateCheck.IsUpdateInfoBarOpen);
        _otsBanner.Visibility = Show(_main.IsOtsInfoBarOpen);

        static Visibility Show(bool visible) => visible ? Visibility.Visible : Visibility.Collapsed;
    }

    private async Task NavigateAsync(string? tag)
    {
        // Putting the selection back with Select(_currentTag), as the gate cases below do, comes
        // back through here and stops at the equality check, so it causes no second navigation.
        if (tag is null || tag == _currentTag || !Pages.TryGetValue(tag, out Type? page))
            return;

        // PageGate.Open has no case and falls through to the navigation below.
        switch (NavLockPolicy.GateFor(tag, _mode.CurrentMode, _mode.Target))
        {
            case PageGate.Locked:
                // Puts the selection back on the page still shown.
                Select(_currentTag);
                return;
            // Already in the builder only the target changes, which keeps its work: nothing to ask.
            case PageGate.EnterBuilder when _mode.CurrentMode == JaltanixMode.Builder:
                _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.Autounattend);
                break;
            case PageGate.EnterBuilder:
                // Entering the builder from another mode asks first; if the user declines, the
                // selection goes back and the mode is left unchanged.
                if (!await ModeSwitchConfirmation.ConfirmLeavingAsync(_mode, _dialogs, _localization))
                {
                    Select(_currentTag);
                    return;
                }
                _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.Autounattend);
                break;
        }

        // Recorded before the page builds, so a back step that is still ending sees its arrival.
        _currentTag = tag;
        _history.Arrived(tag);
        // The back button follows the history after each arrival.
        _navigation.IsBackEnabled = _history.CanGoBack;
        // The curtain is given the tag together with the call that performs the frame navigation.
        await _curtain.NavigateAsync(tag, () => _frame.Navigate(page));
    }

    private void GoBack()
    {
        // BeginBack gives the tag to return to, and selecting it starts an ordinary NavigateAsync.
        // EndBack only runs after Select returns.
        string? destination = _history.BeginBack();
        Select(destination);
        _history.EndBack();
        _navigation.IsBackEnabled = _history.CanGoBack;
    }
}
