/*
 * The view gets the answer-file view model and log service from the app's service provider, and on
 * load passes its ShowsModeTags value to that view model. When LoadsItself is true, it loads the
 * included items and then refreshes settings without awaiting, with failures sent to the log
 * service. On unload it turns mode tags off again and releases the included items only if it
 * loaded them itself.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Autounattend.ViewModels;

namespace Jaltanix.UI.Features.Autounattend;

/// <summary>
/// The settings and apps the answer file takes over from the other feature
/// pages. When LoadsItself is set, the view loads them on its own.
/// </summary>
public sealed partial class IncludedFromFeaturesView : UserControl
{
    public static readonly DependencyProperty LoadsItselfProperty =
        DependencyProperty.Register(nameof(LoadsItself), typeof(bool), typeof(IncludedFromFeaturesView), new PropertyMetadata(false));

    public static readonly DependencyProperty ShowsModeTagsProperty =
        DependencyProperty.Register(nameof(ShowsModeTags), typeof(bool), typeof(IncludedFromFeaturesView), new PropertyMetadata(false));

    private readonly ILogService _logService;
    /// <summary>
    /// This flag is set only by LoadItselfAsync, so OnUnloaded never releases items this view did
    /// not ask to load.
    /// </summary>
    private bool _loadedItself;

    public IncludedFromFeaturesView()
    {
        ViewModel = App.Services.GetRequiredService<AutounattendViewModel>();
        _logService = App.Services.GetRequiredService<ILogService>();
        InitializeComponent();
    }

    public bool LoadsItself
    {
        get => (bool)GetValue(LoadsItselfProperty);
        set => SetValue(LoadsItselfProperty, value);
    }

    public bool ShowsModeTags
    {
        get => (bool)GetValue(ShowsModeTagsProperty);
        set => SetValue(ShowsModeTagsProperty, value);
    }

    public AutounattendViewModel ViewModel { get; }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        ViewModel.ShowModeTags(ShowsModeTags);

        if (LoadsItself)
            LoadItselfAsync().FireAndForget(_logService);
    }

    private async Task LoadItselfAsync()
    {
        // The flag is set before the first await, so an unload during loading still releases the
        // items.
        _loadedItself = true;
        await ViewModel.LoadIncludedAsync();
        await ViewModel.RefreshSettingsAsync();
    }

    /// <summary>
    /// The selected index goes straight to the view model, including -1 when nothing is selected.
    /// </summary>
    private void OnStartSeedChanged(object sender, SelectionChangedEventArgs e) =>
        ViewModel.ChangeSeedAsync(((ComboBox)sender).SelectedIndex).FireAndForget(_logService);

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (ShowsModeTags)
            ViewModel.ShowModeTags(false);

        if (!_loadedItself)
            return;

        // The flag is reset so a reloaded control releases again only after it has loaded again.
        _loadedItself = false;
        ViewModel.ReleaseIncluded();
    }
}
