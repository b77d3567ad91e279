using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.ViewModels;

/// <summary>
/// The builder bar: what the build makes (a config for a PC, or an answer file for a new install),
/// the Windows version and hardware it is for, its saves, and leaving builder mode.
/// </summary>
public sealed partial class BuilderModeBarViewModel : ObservableObject
{
    private readonly IApplicationModeService _mode;
    private readonly IBuilderService _builder;
    private readonly IDialogService _dialogs;
    private readonly ILocalizationService _localization;

    public BuilderModeBarViewModel(IApplicationModeService mode, IBuilderService builder, IDialogService dialogs,
        ILocalizationService localization)
    {
        _mode = mode;
        _builder = builder;
        _dialogs = dialogs;
        _localization = localization;
        // Every value of the bar follows one of the two; an empty name refreshes them all.
        _mode.ModeChanged += (_, _) => OnPropertyChanged(string.Empty);
        _builder.TargetChanged += (_, _) => OnPropertyChanged(string.Empty);
    }

    public string BuilderModeTitleText => _localization.GetString("Builder_Mode_Title");
    public string BuilderModeDescriptionText => _localization.GetString("Builder_Mode_Description");
    public string BuilderConfigTargetText => _localization.GetString("Builder_Mode_Target_Config");
    public string BuilderAutounattendTargetText => _localization.GetString("Builder_Mode_Target_Autounattend");
    public string BuilderCancelButtonText => _localization.GetString("Button_Cancel");
    public string SaveAsConfigText => _localization.GetString("Builder_Mode_Save_AsConfig");
    public string SaveAsProfileText => _localization.GetString("Builder_Mode_Save_AsProfile");
    public string ShowOtherHardwareText => _localization.GetString("Builder_Mode_ShowOtherHardware");
    public string ShowOtherHardwareTooltip => _localization.GetString("Builder_Mode_ShowOtherHardware_Tooltip");
    public string TargetWindowsTooltip => _localization.GetString("Builder_Mode_TargetWindows_Tooltip");
    public string AllVersionsText => _localization.GetString("Builder_Mode_TargetWindows_AllVersions");

    /// <summary>A config is applied to a PC; an answer file sets up a new install.</summary>
    public bool IsConfigTarget => _mode.Target == BuilderTarget.CurrentPc;
    public bool IsAutounattendTarget => _mode.Target == BuilderTarget.Autounattend;

    public string BuilderSaveButtonText =>
        _localization.GetString(IsAutounattendTarget ? "Builder_Mode_Save_Autounattend" : "Builder_Mode_Save");

    public IReadOnlyList<WindowsRelease> TargetReleases => WindowsReleases.All;
    public int? TargetBuild => _builder.TargetBuild;
    public bool ShowOtherHardware => _builder.ShowOtherHardware;

    /// <summary>The release's name, or the bare build number of a build no release has.</summary>
    public string TargetWindowsText => TargetBuild is { } build
        ? WindowsReleases.ForBuild(build)?.Name ?? _localization.GetString("Builder_Mode_TargetWindows_Build", build)
        : AllVersionsText;

    public void SelectConfigTarget() => _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.CurrentPc);

    public void SelectAutounattendTarget() => _mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.Autounattend);

    public Task SetTargetWindowsAsync(int? build) => _builder.SetTargetWindowsAsync(build);

    public Task SetShowOtherHardwareAsync(bool show) => _builder.SetShowOtherHardwareAsync(show);

    [RelayCommand]
    private Task SaveAsync() => _builder.SaveAsync();

    [RelayCommand]
    private Task SaveAsConfigAsync() => _builder.SaveAsConfigAsync();

    [RelayCommand]
    private Task SaveAsProfileAsync() => _builder.SaveAsProfileAsync();

    /// <summary>Leaves builder mode for this PC, after asking when unsaved changes would be lost.</summary>
    [RelayCommand]
    private async Task CancelAsync()
    {
        if (await ModeSwitchConfirmation.ConfirmLeavingAsync(_mode, _dialogs, _localization))
            _mode.SwitchTo(JaltanixMode.Install, BuilderTarget.CurrentPc);
    }
}
