using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.Common.Converters;
using Jaltanix.UI.Features.Common.Dialogs;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Jaltanix.UI.Features.SoftwareApps.ViewModels;

namespace Jaltanix.UI.Features.SoftwareApps;

/// <summary>
/// The apps page: the Windows apps and the external apps, one list at a time, the default
/// install options, and the progress of the install, removal or update that runs.
/// </summary>
public sealed partial class SoftwareAppsPage : Page
{
    private readonly ILocalizationService _localization = App.Services.GetRequiredService<ILocalizationService>();
    private readonly IInstallOptionsService _installOptions = App.Services.GetRequiredService<IInstallOptionsService>();

    public SoftwareAppsPage()
    {
        // The page instance is reused when navigating back, so the lists and their loaded items
        // stay.
        NavigationCacheMode = NavigationCacheMode.Required;
        var windowsApps = App.Services.GetRequiredService<WindowsAppsViewModel>();
        var externalApps = App.Services.GetRequiredService<ExternalAppsViewModel>();
        // After an install, removal or update here both lists read again, and the tray's count follows.
        windowsApps.RefreshAll = externalApps.RefreshAll = App.Services.GetRequiredService<AppUpdateMonitor>().RefreshAsync;
        AppListView windows = new(windowsApps, _localization);
        // Collapsed at first, so its items are read only when its tab is first shown.
        AppListView external = new(externalApps, _localization) { Visibility = Visibility.Collapsed };

        var lists = new SelectorBar();
        lists.Items.Add(new SelectorBarItem { Text = _localization.GetString("SoftwareApps_Tab_WindowsApps"), IsSelected = true });
        lists.Items.Add(new SelectorBarItem { Text = _localization.GetString("SoftwareApps_Tab_ExternalApps") });
        lists.SelectionChanged += (_, _) =>
        {
            // Any item other than the first shows the external list.
            var first = lists.SelectedItem == lists.Items[0];
            windows.Visibility = first ? Visibility.Visible : Visibility.Collapsed;
            external.Visibility = first ? Visibility.Collapsed : Visibility.Visible;
        };
        var options = new Button { Content = _localization.GetString("InstallOptions_Title") };
        options.Click += async (_, _) => await EditDefaultsAsync();
        var top = new Grid();
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        top.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        Grid.SetColumn(options, 1);
        top.Children.Add(lists);
        top.Children.Add(options);

        var layout = new Grid { RowSpacing = 12, Margin = new Thickness(24, 0, 24, 12) };
        // Row 0 holds the tabs and the options button, row 1 the progress strip, and row 2 the
        // list shown.
        foreach (var height in new[] { GridLength.Auto, GridLength.Auto, new GridLength(1, GridUnitType.Star) })
            layout.RowDefinitions.Add(new RowDefinition { Height = height });
        var progress = CreateProgressStrip(App.Services.GetRequiredService<TaskProgressService>());
        Grid.SetRow(progress, 1);
        Grid.SetRow(windows, 2);
        Grid.SetRow(external, 2);
        layout.Children.Add(top);
        layout.Children.Add(progress);
        layout.Children.Add(windows);
        layout.Children.Add(external);

        Content = new SectionPageShell
        {
            Title = _localization.GetString("Nav_SoftwareAndApps"),
            Subtitle = _localization.GetString("Apps_Page_Description"),
            IconGlyph = IconConverter.PageGlyphs["SoftwareApps"],
            PageContent = layout,
        };
    }

    /// <summary>The default install options, which every app without its own follows.</summary>
    private async Task EditDefaultsAsync()
    {
        var builder = new InstallOptionsDialogBuilder(_localization);
        var dialog = builder.Build(null, new InstallOptionsChoice(false, _installOptions.Defaults), _installOptions.Defaults);
        dialog.XamlRoot = XamlRoot;
        // When no choice comes back, the defaults stay as they were.
        if (builder.ExtractResult(await dialog.ShowAsync()) is { } choice)
            await _installOptions.SetDefaultsAsync(choice.Options);
    }

    /// <summary>The running task's name, status and bar, with its skip and cancel buttons; hidden while none runs.</summary>
    private FrameworkElement CreateProgressStrip(TaskProgressService task)
    {
        var bindings = new CodeBindings(() => task);
        // Maps null to collapsed and anything else to visible.
        var shown = CodeBindings.Converter(value => value is null ? Visibility.Collapsed : Visibility.Visible);
        var bar = new ProgressBar();
        // With no progress value, the bar runs indeterminate and its value falls back to 0.
        bindings.Set(bar, ProgressBar.IsIndeterminateProperty, "Progress", CodeBindings.Converter(value => value is null));
        bindings.Set(bar, RangeBase.ValueProperty, "Progress", CodeBindings.Converter(value => value ?? 0d));

        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        buttons.Children.Add(new Button { Content = _localization.GetString("Apps_Skip"), Command = task.SkipNextCommand });
        buttons.Children.Add(new Button { Content = _localization.GetString("Button_Cancel"), Command = task.CancelCommand });
        var strip = new StackPanel { Spacing = 4 };
        strip.Children.Add(bindings.Text("TaskName"));
        strip.Children.Add(bindings.Text("StatusText"));
        strip.Children.Add(bar);
        strip.Children.Add(buttons);
        // The strip is hidden while TaskName is null.
        bindings.Set(strip, VisibilityProperty, "TaskName", shown);
        return strip;
    }
}
