/*
 * Builds the wizard's step rail in code: a single-selection, clickable list bound to Steps, whose
 * items all use one template made by CreateStep. Each step draws a 32-wide marker column and a
 * title, with the marker and the line to the next step switching between stroke and accent looks
 * by IsComplete.
 */
using FluentIcons.WinUI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Jaltanix.UI.Features.Common.Controls;

namespace Jaltanix.UI.Features.WimUtil.Controls;

/// <summary>The tree of WizardStepRail.xaml, built in code.</summary>
public sealed partial class WizardStepRail
{
    /// <summary>
    /// Static, so the template is made by the first rail and then reused by every later one.
    /// </summary>
    private static DataTemplate? _stepTemplate;

    private ListView RailList;

    /// <summary>
    /// The item click, selection and container handlers are attached after ItemsSource is bound.
    /// </summary>
    private void InitializeComponent()
    {
        RailList = new ListView
        {
            IsItemClickEnabled = true,
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = _stepTemplate ??= CodeTemplateHost.Create("WizardStepRail.Step", CreateStep),
        };
        new CodeBindings(() => this).Set(RailList, ItemsControl.ItemsSourceProperty, "Steps");
        RailList.ContainerContentChanging += OnContainerContentChanging;
        RailList.ItemClick += OnItemClick;
        RailList.SelectionChanged += OnSelectionChanged;
        Content = RailList;
    }

    /// <summary>One step: its marker (hollow while pending, filled once complete), the line to the next step, and its title.</summary>
    private static UIElement CreateStep()
    {
        // Made without a source, so the bindings below read each step item.
        var b = new CodeBindings();
        var stroke = (Brush)Application.Current.Resources["ControlStrokeColorDefaultBrush"];
        var accent = (Brush)Application.Current.Resources["AccentFillColorDefaultBrush"];
        // Maps IsComplete through IsPending, so the hollow parts show for the same steps the
        // filled parts hide.
        var pending = CodeBindings.Converter(isComplete => IsPending(isComplete is true) ? Visibility.Visible : Visibility.Collapsed);

        var pendingLine = new Rectangle { Width = 2, Height = 24, Fill = stroke };
        // Left 15 with width 2 centres the line on x = 16, the middle of the 32-wide column and
        // marker.
        Canvas.SetLeft(pendingLine, 15);
        Canvas.SetTop(pendingLine, 36);
        b.Set(pendingLine, UIElement.VisibilityProperty, "IsComplete", pending);
        var completeLine = new Rectangle { Width = 2, Height = 24, Fill = accent };
        Canvas.SetLeft(completeLine, 15);
        Canvas.SetTop(completeLine, 36);
        b.Load(completeLine, "IsComplete");
        // Both lines sit at the same spot, the grey one visible while pending and the accent one
        // loaded once complete, so a single colour shows.
        var nextStepLine = new Canvas { Width = 32, Children = { pendingLine, completeLine } };
        b.Load(nextStepLine, "HasNextStep");

        var title = b.Text("Title");
        title.VerticalAlignment = VerticalAlignment.Center;
        title.TextTrimming = TextTrimming.CharacterEllipsis;
        // The current step's title gets the weight LabelWeight returns for true.
        b.Set(title, TextBlock.FontWeightProperty, "IsCurrent", CodeBindings.Converter(isCurrent => LabelWeight(isCurrent is true)));
        b.Set(title, ToolTipService.ToolTipProperty, "Title");
        Grid.SetColumn(title, 1);

        var pendingIcon = new FluentIcon { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, FontSize = 16 };
        b.Set(pendingIcon, FluentIcon.IconProperty, "Icon");
        var pendingMarker = new Grid
        {
            Width = 32,
            Height = 32,
            VerticalAlignment = VerticalAlignment.Center,
            BorderBrush = stroke,
            BorderThickness = new Thickness(2),
            CornerRadius = new CornerRadius(16),
            Children = { pendingIcon },
        };
        b.Set(pendingMarker, UIElement.VisibilityProperty, "IsComplete", pending);

        var completeIcon = new FluentIcon
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            FontSize = 16,
            Foreground = (Brush)Application.Current.Resources["TextOnAccentFillColorPrimaryBrush"],
        };
        b.Set(completeIcon, FluentIcon.IconProperty, "Icon");
        var completeMarker = new Grid
        {
            Width = 32,
            Height = 32,
            VerticalAlignment = VerticalAlignment.Center,
            Background = accent,
            CornerRadius = new CornerRadius(16),
            Children = { completeIcon },
        };
        b.Load(completeMarker, "IsComplete");

        // The line canvas and both markers set no column and stay in the 32-pixel column 0; the
        // canvas is added first, so the markers are drawn over it.
        var step = new Grid { MinHeight = 48, ColumnSpacing = 12, Children = { nextStepLine, title, pendingMarker, completeMarker } };
        step.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(32) });
        step.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        return step;
    }
}
