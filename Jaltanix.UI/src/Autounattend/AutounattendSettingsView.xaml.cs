/*
 * Binds the view model's grouped settings to a list control and loads them asynchronously once the
 * control is loaded. OnLoaded starts LoadAsync without awaiting it. LoadAsync attaches the grouped
 * source, loads included items, then refreshes settings, and finally completes a one-shot signal
 * that WhenReadyAsync awaits before also waiting for the list to be shown. OnUnloaded completes
 * the same signal so waiters are released, then detaches the source and releases included items.
 */
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Autounattend.ViewModels;

namespace Jaltanix.UI.Features.Autounattend;

public sealed partial class AutounattendSettingsView : UserControl
{
    private readonly ILogService _logService;
    /// <summary>
    /// Continuations run asynchronously so awaiters of WhenReadyAsync do not run inline inside
    /// TrySetResult, in LoadAsync's finally block or the Unloaded handler.
    /// </summary>
    private readonly TaskCompletionSource _loaded = new(TaskCreationOptions.RunContinuationsAsynchronously);
    private CollectionViewSource? _groupedSource;

    public static readonly DependencyProperty HasNoSearchResultsProperty =
        DependencyProperty.Register(nameof(HasNoSearchResults), typeof(bool),
            typeof(AutounattendSettingsView), new PropertyMetadata(false));

    public bool HasNoSearchResults
    {
        get => (bool)GetValue(HasNoSearchResultsProperty);
        set => SetValue(HasNoSearchResultsProperty, value);
    }

    public AutounattendViewModel ViewModel { get; }

    public AutounattendSettingsView()
    {
        ViewModel = App.Services.GetRequiredService<AutounattendViewModel>();
        _logService = App.Services.GetRequiredService<ILogService>();

        // Show the loading state before the first bind; the heavy load runs in OnLoaded.
        ViewModel.IsLoading = true;
        InitializeComponent();
    }

    public async Task WhenReadyAsync()
    {
        await _loaded.Task;
        await SettingsList.WhenShownAsync().ConfigureAwait(true);
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        LoadAsync().FireAndForget(_logService);
    }

    private async Task LoadAsync()
    {
        _groupedSource = new CollectionViewSource
        {
            Source = ViewModel.GroupedSettings,
            IsSourceGrouped = true,
        };
        SettingsList.GroupedSettingsSource = _groupedSource.View;

        ViewModel.IsLoading = true;
        try
        {
            // Included items load first, before the settings refresh.
            await ViewModel.LoadIncludedAsync();
            await ViewModel.RefreshSettingsAsync();
        }
        finally
        {
            ViewModel.IsLoading = false;
            // Inside finally so the signal completes even if a load step throws; TrySetResult
            // allows the later call from OnUnloaded.
            _loaded.TrySetResult();
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        _loaded.TrySetResult();
        ViewModel.ReleaseIncluded();
        SettingsList.GroupedSettingsSource = null;
        if (_groupedSource != null)
        {
            // Clearing Source drops the view's link to the view model's collection.
            _groupedSource.Source = null;
        }
        _groupedSource = null;
    }
}
