/*
 * Shows a loading indicator whose accessible name comes from the localization service, and runs a
 * storyboard kept in the sender grid's resources, starting it on Loaded and stopping it on
 * Unloaded.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.UI.Features.Common.Controls;

public sealed partial class RocketLoader : UserControl
{
    public RocketLoader()
    {
        InitializeComponent();
        // GetRequiredService throws when no ILocalizationService is registered, so App.Services
        // must be set up before any loader is constructed.
        var localization = App.Services.GetRequiredService<ILocalizationService>();
        AutomationProperties.SetName(this, localization.GetString("Common_Loading"));
    }

    public static readonly DependencyProperty IsActiveProperty = DependencyProperty.Register(
        nameof(IsActive), typeof(bool), typeof(RocketLoader), new PropertyMetadata(false));

    public bool IsActive
    {
        get => (bool)GetValue(IsActiveProperty);
        set => SetValue(IsActiveProperty, value);
    }

    private void RocketFlight_Loaded(object sender, RoutedEventArgs e)
    {
        Flight(sender).Begin();
    }

    private void RocketFlight_Unloaded(object sender, RoutedEventArgs e)
    {
        Flight(sender).Stop();
    }

    /// <summary>
    /// The sender must be a Grid holding a Storyboard under "FlightStoryboard", or the casts or the
    /// lookup throw.
    /// </summary>
    private static Storyboard Flight(object rocketFlight) =>
        (Storyboard)((Grid)rocketFlight).Resources["FlightStoryboard"];
}
