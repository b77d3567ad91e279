using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;

namespace Jaltanix.UI.ViewModels;

/// <summary>
/// The banner that offers a newer Jaltanix: install it now, then relaunch into it. A dismissed
/// version is not offered again this session unless asked for.
/// </summary>
public sealed partial class UpdateCheckViewModel(IVersionService versionService, ILocalizationService localization, ILogService log)
    : ObservableObject
{
    private string? _offeredVersion;
    private string? _dismissedVersion;

    [ObservableProperty]
    private bool _isUpdateInfoBarOpen;

    [ObservableProperty]
    private string _updateInfoBarTitle = string.Empty;

    [ObservableProperty]
    private string _updateInfoBarMessage = string.Empty;

    [ObservableProperty]
    private InfoBarSeverity _updateInfoBarSeverity = InfoBarSeverity.Informational;

    [ObservableProperty]
    private bool _isUpdateActionButtonVisible;

    [ObservableProperty]
    private bool _isRelaunchButtonVisible;

    public string InstallNowButtonText => localization.GetString("Update_InstallNow");

    public string RelaunchButtonText => localization.GetString("Update_Relaunch");

    /// <param name="force">Offer the update even if its banner was dismissed (the user came for it).</param>
    public async Task CheckForUpdatesOnStartupAsync(bool force)
    {
        var latest = await versionService.CheckForUpdateAsync();
        if (!latest.IsUpdateAvailable || (!force && latest.Version == _dismissedVersion))
            return;

        _offeredVersion = latest.Version;
        UpdateInfoBarTitle = localization.GetString("Tray_JaltanixUpdate_Title");
        UpdateInfoBarMessage = localization.GetString("Tray_JaltanixUpdate_Message", latest.Version);
        UpdateInfoBarSeverity = InfoBarSeverity.Informational;
        IsRelaunchButtonVisible = false;
        IsUpdateActionButtonVisible = true;
        IsUpdateInfoBarOpen = true;
    }

    public void DismissUpdateInfoBar()
    {
        IsUpdateInfoBarOpen = false;
        _dismissedVersion = _offeredVersion;
    }

    /// <summary>Downloads and prepares the update; the relaunch button then finishes it.</summary>
    [RelayCommand]
    private async Task InstallUpdateAsync()
    {
        IsUpdateActionButtonVisible = false;
        UpdateInfoBarMessage = localization.GetString("Update_Downloading", _offeredVersion ?? string.Empty);
        try
        {
            await versionService.DownloadAndInstallUpdateAsync(CancellationToken.None);
            UpdateInfoBarSeverity = InfoBarSeverity.Success;
            UpdateInfoBarMessage = localization.GetString("Update_ReadyToRelaunch", _offeredVersion ?? string.Empty);
            IsRelaunchButtonVisible = true;
        }
        catch (Exception ex)
        {
            log.LogError("Downloading the Jaltanix update failed", ex);
            UpdateInfoBarSeverity = InfoBarSeverity.Error;
            UpdateInfoBarMessage = localization.GetString("Update_Failed", ex.Message);
            // The offer stands, so the user can try again.
            IsUpdateActionButtonVisible = true;
        }
    }

    /// <summary>Starts the installer, then closes the window so the installer can replace the program.</summary>
    [RelayCommand]
    private Task RelaunchAsync()
    {
        versionService.LaunchInstallerAndRestart(true);
        // Resolved when used: the close service needs the window, which holds this view model.
        return App.Services.GetRequiredService<IApplicationCloseService>().ExitAsync();
    }
}
