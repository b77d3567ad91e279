/*
 * Shows a rocket animation only while IsActive is true. Each activation builds a new 48 by 48 grid
 * holding a hovering rocket outline, a flickering flame and three falling streaks, all driven by
 * one storyboard kept in that grid's resources. Turning IsActive off sets Content to null, which
 * drops the grid and its storyboard. The grid's Loaded and Unloaded handlers are attached to it.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Shapes;

namespace Jaltanix.UI.Features.Common.Controls;

/// <summary>The tree of RocketLoader.xaml, built in code.</summary>
public sealed partial class RocketLoader
{
    private void InitializeComponent()
    {
        // x:Load: the flight grid exists only while IsActive is true and is built afresh each time.
        RegisterPropertyChangedCallback(IsActiveProperty, (_, _) => Content = IsActive ? CreateRocketFlight() : null);
    }

    private Grid CreateRocketFlight()
    {
        // Each transform here is both an animation target and an element's RenderTransform;
        // sharing it is what links the storyboard to the visuals.
        var rocketHover = new TranslateTransform();
        var flameScale = new ScaleTransform();
        var streakMoves = new[] { new TranslateTransform(), new TranslateTransform(), new TranslateTransform() };

        var flight = new Storyboard();
        // The hover moves Y from -2 to 2 over 0.6 s and back; the flame stretches ScaleY from 0.7
        // to 1.1 over 0.15 s and back.
        flight.Children.Add(Animation(rocketHover, "Y", -2, 2, 0.6, autoReverse: true));
        flight.Children.Add(Animation(flameScale, "ScaleY", 0.7, 1.1, 0.15, autoReverse: true));
        for (int i = 0; i < streakMoves.Length; i++)
        {
            // The streaks don't reverse: each falls from -16 to 32 in 0.8 s and jumps back. Start
            // times of 0, 0.25 and 0.5 s (i = 2 gives 0.5) stagger them.
            var streak = Animation(streakMoves[i], "Y", -16, 32, 0.8, autoReverse: false);
            streak.BeginTime = TimeSpan.FromSeconds(0.25 * i);
            flight.Children.Add(streak);
        }

        // The outline is markup only because a path's data can only be parsed from markup.
        var rocket = (Microsoft.UI.Xaml.Shapes.Path)XamlReader.Load(
            "<Path xmlns=\"http://schemas.microsoft.com/winfx/2006/xaml/presentation\" Width=\"16\" Height=\"26\" Stretch=\"Uniform\" " +
            "Data=\"M 8,0 C 12,4 14,10 14,18 L 16,24 L 12,22 L 4,22 L 0,24 L 2,18 C 2,10 4,4 8,0 Z\" />");
        // The fill follows the control's Foreground one way, so changing Foreground recolours the
        // rocket.
        rocket.SetBinding(Shape.FillProperty, new Binding { Source = this, Path = new PropertyPath("Foreground"), Mode = BindingMode.OneWay });

        // With the origin at (0.5, 0) the flame stretches down from its top edge, away from the
        // rocket.
        var flame = new Ellipse
        {
            Width = 6,
            Height = 8,
            HorizontalAlignment = HorizontalAlignment.Center,
            Fill = new SolidColorBrush(Colors.Orange),
            RenderTransformOrigin = new global::Windows.Foundation.Point(0.5, 0),
            RenderTransform = flameScale,
        };
        Grid.SetRow(flame, 1);

        var body = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            RenderTransform = rocketHover,
            Children = { rocket, flame },
        };
        body.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        body.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

        // The streaks are added after the body, so they draw over it.
        var rocketFlight = new Grid { Width = 48, Height = 48, Children = { body } };
        rocketFlight.Resources["FlightStoryboard"] = flight;
        // A centred element with a left margin sits half that margin from centre, so 28 puts this
        // streak 14 px right.
        rocketFlight.Children.Add(Streak(streakMoves[0], 8, -28, 0.5));
        rocketFlight.Children.Add(Streak(streakMoves[1], 10, 28, 0.5));
        rocketFlight.Children.Add(Streak(streakMoves[2], 6, -12, 0.4));
        rocketFlight.Loaded += RocketFlight_Loaded;
        rocketFlight.Unloaded += RocketFlight_Unloaded;
        return rocketFlight;
    }

    /// <summary>
    /// Every animation repeats forever. It targets the object itself rather than a name, so no name
    /// scope is needed.
    /// </summary>
    private static DoubleAnimation Animation(DependencyObject target, string property, double from, double to, double seconds, bool autoReverse)
    {
        var animation = new DoubleAnimation
        {
            From = from,
            To = to,
            Duration = new Duration(TimeSpan.FromSeconds(seconds)),
            AutoReverse = autoReverse,
            RepeatBehavior = RepeatBehavior.Forever,
        };
        Storyboard.SetTarget(animation, target);
        Storyboard.SetTargetProperty(animation, property);
        return animation;
    }

    /// <summary>
    /// Top-aligned and dimmed, the streak is moved by the shared transform.
    /// </summary>
    private static Rectangle Streak(TranslateTransform move, double height, double marginLeft, double opacity) => new()
    {
        Width = 2,
        Height = height,
        Margin = new Thickness(marginLeft, 0, 0, 0),
        HorizontalAlignment = HorizontalAlignment.Center,
        VerticalAlignment = VerticalAlignment.Top,
        Opacity = opacity,
        Fill = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"],
        RenderTransform = move,
    };
}
