/*
 * Builds the whole Windows image page in code: the step rail, the four step panels, the apply and
 * USB cards and a progress area, all bound to the WimUtilViewModel taken from App.Services. Each
 * CodeBindings object binds controls to properties of one source by property-name strings: the
 * page view model, its Updates view model, or a single step's state. Clicking a step on the rail
 * calls GoTo, which sets IsExpanded on only one step, so only that step's panel shows. Picking a
 * folder loads it as the working copy, and each visit rereads the builder's changes and the list
 * of drives.
 */
using FluentIcons.Common;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Windows.Storage.Pickers;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Controls;
using Jaltanix.UI.Features.WimUtil.Controls;
using Jaltanix.UI.Features.WimUtil.Models;
using Jaltanix.UI.Features.WimUtil.ViewModels;

namespace Jaltanix.UI.Features.WimUtil;

/// <summary>The Windows image page: the step rail beside the open step, then the apply and USB cards.</summary>
public sealed partial class WimUtilPage : Page
{
    private readonly ILocalizationService _localization = App.Services.GetRequiredService<ILocalizationService>();

    public WimUtilViewModel ViewModel { get; } = App.Services.GetRequiredService<WimUtilViewModel>();

    public WimUtilPage()
    {
        // Required caching keeps this page and the controls built below alive between visits, so
        // the constructor runs once and OnNavigatedTo does the per-visit refreshing.
        NavigationCacheMode = NavigationCacheMode.Required;
        var vm = ViewModel;
        // The path strings passed to b are property names on the view model, so they must change
        // whenever those properties are renamed.
        var b = new CodeBindings(() => vm);

        var rail = new WizardStepRail { Width = 240, Steps = vm.Steps };
        // GoTo leaves a locked step closed, so clicking one before media is loaded has no effect.
        rail.StepInvoked += (_, number) => vm.GoTo(number);

        var choose = new Button { Content = _localization.GetString("WIMUtil_Media_Choose") };
        // Click handlers return void, so choosing and loading the media runs as a task that is
        // started here and not awaited.
        choose.Click += (_, _) => ChooseMediaAsync().FireAndForget(App.Services.GetRequiredService<ILogService>());
        var editions = new ComboBox { DisplayMemberPath = "Name", MinWidth = 280 };
        b.Set(editions, ItemsControl.ItemsSourceProperty, "Editions");
        // Two-way, so picking an edition sets SelectedEdition, which BuildRequest passes as the
        // edition index only when the image holds more than one.
        b.Set(editions, Selector.SelectedItemProperty, "SelectedEdition", mode: BindingMode.TwoWay);

        var buildIn = new Button { Content = _localization.GetString("WIMUtil_AnswerFile_Builder"), Command = vm.BuildInAnswerFileCommand };

        // The update toggle binds to the step 4 view model, so it needs its own bindings rooted at
        // Updates rather than at the page view model.
        var updates = new CodeBindings(() => vm.Updates);
        var addUpdate = new ToggleSwitch { Header = _localization.GetString("WIMUtil_Update_Add") };
        updates.Set(addUpdate, ToggleSwitch.IsOnProperty, "AddUpdate", mode: BindingMode.TwoWay);
        updates.Set(addUpdate, Control.IsEnabledProperty, "CanAddUpdate");

        var targets = new ComboBox { DisplayMemberPath = "Model", MinWidth = 280 };
        b.Set(targets, ItemsControl.ItemsSourceProperty, "UsbTargets");
        b.Set(targets, Selector.SelectedItemProperty, "SelectedUsbTarget", mode: BindingMode.TwoWay);
        var hardDrives = new CheckBox { Content = _localization.GetString("WIMUtil_Usb_IncludeHardDrives") };
        // Changing this box makes the view model list the drives again, this time with or without
        // hard drives.
        b.Set(hardDrives, ToggleButton.IsCheckedProperty, "IncludeUsbHardDrives", mode: BindingMode.TwoWay);
        var refresh = new Button { Content = _localization.GetString("WIMUtil_Usb_Refresh") };
        refresh.Click += (_, _) => vm.RefreshUsbTargets();

        var bar = new ProgressBar();
        // ShowProgress sets ProgressValue to null for indeterminate progress, so null turns the
        // bar into a running animation and any number sets the bar's value.
        b.Set(bar, ProgressBar.IsIndeterminateProperty, "ProgressValue", CodeBindings.Converter(value => value is null));
        b.Set(bar, RangeBase.ValueProperty, "ProgressValue", CodeBindings.Converter(value => value ?? 0d));
        var running = new StackPanel { Spacing = 4, Children = { b.Text("StatusText"), bar } };
        // The status and bar show only while StatusText is set; the apply and write commands clear
        // it in their finally blocks.
        b.Set(running, VisibilityProperty, "StatusText", CodeBindings.Converter(value => value is null ? Visibility.Collapsed : Visibility.Visible));

        var body = new StackPanel
        {
            Spacing = 16,
            Children =
            {
                Step(vm.Steps[0], choose, editions),
                Step(vm.Steps[1]),
                Step(vm.Steps[2], Wrapped(_localization.GetString("WIMUtil_Step3_AnswerFile_Description")), buildIn),
                Step(vm.Steps[3], addUpdate, Wrapped(updates, "UpdateDescription")),
                new WizardActionCardView { Card = vm.ApplyCard, Icon = Icon.Wrench },
                Wrapped(b, "PhaseText"),
                new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, Children = { targets, hardDrives, refresh } },
                new WizardActionCardView { Card = vm.UsbCard, Icon = Icon.UsbStick },
                running,
            },
        };
        var scroller = new ScrollViewer { Content = body, Padding = new Thickness(0, 0, 16, 0) };
        // The scroller goes in the second, star-sized column, and the rail stays in column 0,
        // which is sized to its fixed 240 width.
        Grid.SetColumn(scroller, 1);
        var layout = new Grid { ColumnSpacing = 24, Margin = new Thickness(24, 0, 24, 12), Children = { rail, scroller } };
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        layout.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        Content = new SectionPageShell
        {
            Title = _localization.GetString("WIMUtil_Title"),
            Subtitle = _localization.GetString("WIMUtil_Subtitle"),
            IconGlyph = "\uE7F8",
            PageContent = layout,
        };
    }

    protected override void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        // The builder's changes and the plugged-in drives may have changed since the last visit.
        ViewModel.ReadChanges();
        ViewModel.RefreshUsbTargets();
    }

    private async Task ChooseMediaAsync()
    {
        // The picker needs the id of the app window that owns it, so the main window is resolved
        // here.
        var picker = new FolderPicker(App.Services.GetRequiredService<Window>().AppWindow.Id);
        // Cancelling the picker gives null, and then nothing is loaded.
        if (await picker.PickSingleFolderAsync() is { } folder)
        {
            await ViewModel.LoadMediaAsync(folder.Path);
        }
    }

    /// <summary>A step's title, status and content, shown while the step is open.</summary>
    private static StackPanel Step(WizardStepState state, params UIElement[] content)
    {
        // Each step panel binds to its own step state, not to the page view model.
        var b = new CodeBindings(() => state);
        var title = b.Text("Title");
        title.Style = (Style)Application.Current.Resources["SubtitleTextBlockStyle"];
        var panel = new StackPanel { Spacing = 8, Children = { title, Wrapped(b, "StatusText") } };
        foreach (var element in content)
        {
            panel.Children.Add(element);
        }
        // GoTo expands only one step at a time, so only the open step's panel is shown.
        b.Load(panel, "IsExpanded");
        return panel;
    }

    /// <summary>
    /// Unbound text, used for a fixed description.
    /// </summary>
    private static TextBlock Wrapped(string text) => new() { Text = text, TextWrapping = TextWrapping.Wrap };

    private static TextBlock Wrapped(CodeBindings bindings, string path)
    {
        var text = bindings.Text(path);
        text.TextWrapping = TextWrapping.Wrap;
        return text;
    }
}
