/*
 * Backs the Settings page. It builds the option lists for language, theme, update checks and
 * keep-removed mode, selects the stored choices, and writes each user change back as a preference.
 * The _quiet flag is set only inside Quietly and marks changes the view model makes itself, at
 * construction and on reloads, so the change handlers neither save them nor call a service.
 * Services are resolved from the provider on each use through Get. LoadAsync marks the page
 * loaded, subscribes to maintenance passes, then reads the sign-in options, the background-task
 * rows and the profile rows in that order; a language change runs it again once the page is
 * loaded.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.Windows.Storage.Pickers;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Models;
using Jaltanix.UI.Features.Common.Services;

namespace Jaltanix.UI.Features.Settings.ViewModels;

/// <summary>
/// The Settings page. A choice is saved as the user's preference under the key its reader uses:
/// Language and Theme (App at start), CloseToTray and MinimizeToTray (the tray), and
/// AppUpdateCheckFrequency, AppUpdateAction and JaltanixUpdateAction (AppUpdateMonitor). The
/// sign-in options live in the sign-in task; the services behind the cards are resolved when used.
/// </summary>
public sealed partial class SettingsViewModel : ObservableObject
{
    /// <summary>
    /// The constructor strips this prefix and the ".json" suffix from each embedded resource name
    /// to get a culture code, so "Jaltanix.Localization.de.json" gives "de".
    /// </summary>
    private const string LanguageTablePrefix = "Jaltanix.Localization.";

    /// <summary>
    /// The root provider: Get resolves every other service from it at each call, so a card's
    /// service is looked up only when that card is used.
    /// </summary>
    private readonly IServiceProvider _services;
    private readonly ILocalizationService _localization;
    private readonly IUserPreferencesService _preferences;

    // Set while the view model itself moves a choice, so the move is not taken as the user's.
    private bool _quiet;

    /// <summary>
    /// Uses the app-wide provider; the internal constructor accepts any provider.
    /// </summary>
    public SettingsViewModel() : this(App.Services) { }

    internal SettingsViewModel(IServiceProvider services)
    {
        _services = services;
        // GetRequiredService throws when a service is not registered, so construction fails
        // without these two services.
        _localization = services.GetRequiredService<ILocalizationService>();
        _preferences = services.GetRequiredService<IUserPreferencesService>();

        // The languages are the string tables built into the localization service.
        Languages = [.. _localization.GetType().Assembly.GetManifestResourceNames()
            .Where(name => name.StartsWith(LanguageTablePrefix, StringComparison.Ordinal) && name.EndsWith(".json", StringComparison.Ordinal))
            .Select(name => name[LanguageTablePrefix.Length..^".json".Length])
            .Select(code => new ComboBoxDisplayOption(CultureInfo.GetCultureInfo(code).NativeName, code))];
        // Each theme's value is the string stored under "Theme" and later passed to ThemeFor; its
        // LocKey rides in the tag so the label can be rebuilt.
        Themes = [Option(LocKey.Theme.System, "System"), Option(LocKey.Theme.LightNative, "LightNative"), Option(LocKey.Theme.DarkNative, "DarkNative")];
        UpdateCheckOptions = [Option(LocKey.Settings.UpdateCheckOff, AppUpdateCheckFrequency.Off),
            Option(LocKey.Settings.UpdateCheckDaily, AppUpdateCheckFrequency.Daily), Option(LocKey.Settings.UpdateCheckWeekly, AppUpdateCheckFrequency.Weekly)];
        UpdateActionOptions = [Option(LocKey.Settings.UpdateActionNotify, AppUpdateAction.Notify), Option(LocKey.Settings.UpdateActionInstall, AppUpdateAction.Install)];
        JaltanixUpdateActionOptions = [Option(LocKey.Settings.UpdateActionNotify, AppUpdateAction.Notify), Option(LocKey.Settings.UpdateActionInstall, AppUpdateAction.Install)];
        // Only the Script value switches the mode description and the rows below the switch to the
        // scripts layout; Modern is labelled as the Jaltanix mode.
        ModeOptions = [Option(LocKey.BackgroundTasks.ModeJaltanix, KeepRemovedMode.Modern), Option(LocKey.BackgroundTasks.ModeScripts, KeepRemovedMode.Script)];

        // The defaults are the readers' own.
        Quietly(() =>
        {
            // Pick compares values with Equals, so a stored value with no matching option leaves
            // the selection null rather than failing.
            SelectedLanguageOption = Pick(Languages, _preferences.GetPreference("Language", "en"));
            SelectedThemeOption = Pick(Themes, _preferences.GetPreference("Theme", "System"));
            SelectedUpdateCheckOption = Pick(UpdateCheckOptions, _preferences.GetPreference("AppUpdateCheckFrequency", AppUpdateCheckFrequency.Daily));
            SelectedUpdateActionOption = Pick(UpdateActionOptions, _preferences.GetPreference("AppUpdateAction", AppUpdateAction.Notify));
            SelectedJaltanixUpdateActionOption = Pick(JaltanixUpdateActionOptions, _preferences.GetPreference("JaltanixUpdateAction", AppUpdateAction.Notify));
            // These handlers call Save, which does nothing while _quiet is set, so loading the
            // stored values writes nothing back.
            CloseToTray = _preferences.GetPreference("CloseToTray", false);
            MinimizeToTray = _preferences.GetPreference("MinimizeToTray", false);
        });
    }

    // ---- texts ----

    public string PageTitle => Text(LocKey.Settings.Title);
    public string PageDescription => Text(LocKey.Settings.Description);
    public string GeneralLabel => Text(LocKey.Category.General);
    public string LanguageHeader => Text(LocKey.Settings.MenuLanguage);
    public string LanguageDescription => Text(LocKey.Settings.LanguageDescription);
    public string ThemeHeader => Text(LocKey.Settings.ThemeTitle);
    public string ThemeDescription => Text(LocKey.Settings.ThemeDescription);
    public string SystemProtectionLabel => Text(LocKey.Category.SystemProtection);
    public string SystemProtectionHeader => Text(LocKey.Settings.SystemProtectionTitle);
    public string SystemProtectionDescription => Text(LocKey.Settings.SystemProtectionDescription);
    public string CreateRestorePointButtonText => Text(LocKey.Settings.CreateRestorePointButton);
    public string BackgroundLabel => Text(LocKey.Settings.BackgroundLabel);
    public string TrayHeader => Text(LocKey.Settings.TrayTitle);
    public string TrayDescription => Text(LocKey.Settings.TrayDescription);
    public string CloseToTrayHeader => Text(LocKey.Settings.CloseToTrayTitle);
    public string CloseToTrayDescription => Text(LocKey.Settings.CloseToTrayDescription);
    public string MinimizeToTrayHeader => Text(LocKey.Settings.MinimizeToTrayTitle);
    public string MinimizeToTrayDescription => Text(LocKey.Settings.MinimizeToTrayDescription);
    public string StartInTrayHeader => Text(LocKey.Settings.StartInTrayTitle);
    /// <summary>
    /// A sign-in refusal outranks OTS elevation; the text is read again when LoadSignInOptionsAsync
    /// raises its change after updating both fields.
    /// </summary>
    public string StartInTrayDescription => Text(_signInRefusal != SignInRefusal.None ? SignInUnavailable
        : _otsElevation ? LocKey.Settings.StartInTrayOtsUnavailable : LocKey.Settings.StartInTrayDescription);
    public string UpdateCheckHeader => Text(LocKey.Settings.UpdateCheckTitle);
    public string UpdateCheckDescription => Text(LocKey.Settings.UpdateCheckDescription);
    public string UpdateActionHeader => Text(LocKey.Settings.UpdateActionTitle);
    public string UpdateActionDescription => Text(LocKey.Settings.UpdateActionDescription);
    public string JaltanixUpdateActionHeader => Text(LocKey.Settings.JaltanixUpdateActionTitle);
    public string JaltanixUpdateActionDescription => Text(LocKey.Settings.JaltanixUpdateActionDescription);
    public string ConfigsProfilesLabel => Text(LocKey.Settings.ConfigsProfilesLabel);
    public string ConfigFileHeader => Text(LocKey.Settings.ConfigFileTitle);
    public string ConfigFileDescription => Text(LocKey.Settings.ConfigFileDescription);
    public string ImportButtonText => Text(LocKey.Button.Import);
    public string ExportButtonText => Text(LocKey.Button.Export);
    public string ProfilesHeader => Text(LocKey.Profiles.Title);
    public string ProfilesDescription => Text(LocKey.Profiles.Description);
    public string SaveProfileHeader => Text(LocKey.Profiles.SaveTitle);
    public string SaveProfileDescription => Text(LocKey.Profiles.SaveDescription);
    public string SaveProfileButtonText => Text(LocKey.Profiles.SaveButton);
    public string AddProfileFromFileButtonText => Text(LocKey.Profiles.AddFromFileButton);
    public string ReapplyHeader => Text(LocKey.Profiles.ReapplyTitle);
    /// <summary>
    /// Same rule as the tray description, but OTS elevation is not considered, matching
    /// CanReapplyAtSignIn.
    /// </summary>
    public string ReapplyDescription => Text(_signInRefusal != SignInRefusal.None ? SignInUnavailable : LocKey.Profiles.ReapplyDescription);
    public string ReapplyWarning => Text(LocKey.Profiles.ReapplyWarning);
    public string ProfileNamePlaceholder => Text(LocKey.Profiles.SavePlaceholder);
    public int ProfileNameMaxLength => ProfileService.MaxNameLength;

    // ---- language and theme ----

    public ObservableCollection<ComboBoxDisplayOption> Languages { get; }
    public ObservableCollection<ComboBoxDisplayOption> Themes { get; }

    [ObservableProperty]
    private ComboBoxDisplayOption? _selectedLanguageOption;

    [ObservableProperty]
    private ComboBoxDisplayOption? _selectedThemeOption;

    partial void OnSelectedLanguageOptionChanged(ComboBoxDisplayOption? value)
    {
        // Selections carry their value as an object; a cleared selection or a non-string value is
        // ignored.
        if (_quiet || value?.Value is not string language)
            return;
        Save("Language", language);
        // After this call Text returns strings in the new language, which the relabelling below
        // relies on.
        _localization.SetLanguage(language);
        // Every option is relabelled from the LocKey kept in its tag; Languages are left out
        // because their labels are CultureInfo native names, not localized keys.
        foreach (var option in Themes.Concat(UpdateCheckOptions).Concat(UpdateActionOptions).Concat(JaltanixUpdateActionOptions).Concat(ModeOptions))
            option.DisplayText = Text((LocKey)option.Tag!);
        // An empty property name tells bindings that every property changed, so all the text
        // getters are read again in the new language.
        OnPropertyChanged(string.Empty);
        // Rows built by LoadAsync hold texts fixed when they were created, so once loaded they are
        // rebuilt; before that there is nothing to rebuild.
        if (_loaded)
            LoadAsync().FireAndForget(Log);
    }

    partial void OnSelectedThemeOptionChanged(ComboBoxDisplayOption? value)
    {
        if (_quiet || value?.Value is not string theme)
            return;
        Save("Theme", theme);
        // GetService returns null when no Window is registered; the theme is then only saved.
        if (_services.GetService<Window>() is { } window)
            ApplyTheme(window, theme);
    }

    /// <summary>The saved theme names the tray's menu reads too; any other name follows Windows.</summary>
    internal static ElementTheme ThemeFor(string theme) => theme switch
    {
        "DarkNative" => ElementTheme.Dark,
        "LightNative" => ElementTheme.Light,
        _ => ElementTheme.Default,
    };

    public static void ApplyTheme(Window window, string theme)
    {
        // Only a FrameworkElement root carries RequestedTheme; for example "DarkNative" gives Dark
        // and "System" gives Default.
        if (window.Content is FrameworkElement root)
            root.RequestedTheme = ThemeFor(theme);
    }

    // ---- restore point ----

    [ObservableProperty]
    private bool _isCreatingRestorePoint;

    [RelayCommand]
    private async Task CreateRestorePointAsync()
    {
        // Set before the call and cleared in finally, so a thrown exception still ends the busy
        // state.
        IsCreatingRestorePoint = true;
        try
        {
            // The result is a Windows error code, 0 meaning success; any other value is turned
            // into a message by RestorePointError.
            var error = await Get<IRestorePointService>().CreateAsync("Jaltanix");
            var dialogs = Get<IDialogService>();
            if (error == 0)
                await dialogs.ShowInformationAsync(Text(LocKey.Settings.RestorePointSuccess), SystemProtectionHeader);
            else
                await dialogs.ShowErrorAsync(Text(LocKey.Settings.RestorePointFail, RestorePointError(error)));
        }
        finally
        {
            IsCreatingRestorePoint = false;
        }
    }

    /// <summary>
    /// Known codes get their own text; any other, such as 5, falls to the generic message that
    /// shows the number itself.
    /// </summary>
    internal string RestorePointError(uint code) => code switch
    {
        112 => Text(LocKey.RestorePoint.ErrorDiskFull),              // ERROR_DISK_FULL
        1058 => Text(LocKey.RestorePoint.ErrorServiceDisabled),      // ERROR_SERVICE_DISABLED
        1359 => Text(LocKey.RestorePoint.ErrorInternal),             // ERROR_INTERNAL_ERROR
        1460 => Text(LocKey.RestorePoint.ErrorTimeout),              // ERROR_TIMEOUT
        _ => Text(LocKey.RestorePoint.ErrorWindowsCode, code),
    };

    // ---- tray and sign-in ----

    [ObservableProperty]
    private bool _closeToTray;

    [ObservableProperty]
    private bool _minimizeToTray;

    [ObservableProperty]
    private bool _startInTrayAtSignIn;

    [ObservableProperty]
    private bool _reapplyAtSignIn;

    /// <summary>The sign-in switches are off where no sign-in task can be registered; the descriptions say why.</summary>
    [ObservableProperty]
    private bool _canStartInTrayAtSignIn = true;

    [ObservableProperty]
    private bool _canReapplyAtSignIn = true;

    private SignInRefusal _signInRefusal;

    // Elevated through another account (OTS), the program starts no tray at the signed-in user's sign-in.
    private bool _otsElevation;

    private LocKey SignInUnavailable => _signInRefusal == SignInRefusal.Portable
        ? LocKey.Settings.SignInPortableUnavailable : LocKey.Settings.SignInUnsafeFolderMessage;

    /// <summary>
    /// Saved directly; Save skips the write while the constructor loads the value.
    /// </summary>
    partial void OnCloseToTrayChanged(bool value) => Save("CloseToTray", value);

    partial void OnMinimizeToTrayChanged(bool value) => Save("MinimizeToTray", value);

    partial void OnStartInTrayAtSignInChanged(bool value)
    {
        // Quiet reloads skip this, so showing the task's real state does not rewrite the task.
        if (!_quiet)
            SetSignInOptionAsync("--tray", value).FireAndForget(Log);
    }

    partial void OnReapplyAtSignInChanged(bool value)
    {
        if (!_quiet)
            SetSignInOptionAsync("--reapply-profile", value).FireAndForget(Log);
    }

    /// <summary>One sign-in task carries both options; a refusal (a portable copy, an unsafe folder) puts the switch back.</summary>
    private async Task SetSignInOptionAsync(string flag, bool on)
    {
        var tasks = Get<IBackgroundTaskService>();
        // The flag names the sign-in option to add or remove in the shared sign-in task.
        var result = await tasks.SetSignInOptionAsync(flag, on);
        if (!result.Success)
            await Get<IDialogService>().ShowErrorAsync(result.ErrorMessage ?? string.Empty);
        // Reloaded whether or not the change worked, so a refused change puts the switch back to
        // what the task really holds.
        await LoadSignInOptionsAsync(tasks);
    }

    private async Task LoadSignInOptionsAsync(IBackgroundTaskService tasks)
    {
        // The refusal and elevation fields are updated before the Can flags and description
        // notifications below, which read them.
        var options = await tasks.GetSignInOptionsAsync();
        _signInRefusal = tasks.GetSignInRefusal();
        _otsElevation = Get<IInteractiveUserService>().IsOtsElevation;
        // Quiet, so setting the switches from the task does not call SetSignInOptionAsync again.
        Quietly(() =>
        {
            StartInTrayAtSignIn = options.StartInTray;
            ReapplyAtSignIn = options.Reapply;
        });
        // A switch that is on can still be turned off.
        CanStartInTrayAtSignIn = options.StartInTray || (_signInRefusal == SignInRefusal.None && !_otsElevation);
        // With a portable refusal and reapply off this is false; if reapply is already on it stays
        // true so the user can turn it off.
        CanReapplyAtSignIn = options.Reapply || _signInRefusal == SignInRefusal.None;
        // The descriptions are computed getters with no observable field, so their changes are
        // raised by hand.
        OnPropertyChanged(nameof(StartInTrayDescription));
        OnPropertyChanged(nameof(ReapplyDescription));
    }

    // ---- update options ----

    public ObservableCollection<ComboBoxDisplayOption> UpdateCheckOptions { get; }
    public ObservableCollection<ComboBoxDisplayOption> UpdateActionOptions { get; }
    public ObservableCollection<ComboBoxDisplayOption> JaltanixUpdateActionOptions { get; }

    [ObservableProperty]
    private ComboBoxDisplayOption? _selectedUpdateCheckOption;

    [ObservableProperty]
    private ComboBoxDisplayOption? _selectedUpdateActionOption;

    [ObservableProperty]
    private ComboBoxDisplayOption? _selectedJaltanixUpdateActionOption;

    partial void OnSelectedUpdateCheckOptionChanged(ComboBoxDisplayOption? value)
    {
        // No _quiet check is needed here: Save itself skips the write while the constructor picks
        // the stored value.
        if (value?.Value is AppUpdateCheckFrequency frequency)
            Save("AppUpdateCheckFrequency", frequency);
    }

    partial void OnSelectedUpdateActionOptionChanged(ComboBoxDisplayOption? value)
    {
        if (value?.Value is AppUpdateAction action)
            Save("AppUpdateAction", action);
    }

    partial void OnSelectedJaltanixUpdateActionOptionChanged(ComboBoxDisplayOption? value)
    {
        if (value?.Value is AppUpdateAction action)
            Save("JaltanixUpdateAction", action);
    }

    // ---- config file ----

    /// <summary>Reads a .jaltanix file and goes through its settings in review mode before any is applied.</summary>
    [RelayCommand]
    private async Task ImportConfigAsync()
    {
        // A cancelled picker gives null and ends the command without a message.
        if (await PickFileAsync(save: false) is not { } path)
            return;
        // A null configuration is treated as unreadable; review mode receives both the
        // configuration and its path.
        if (await Get<IConfigLoadService>().ReadConfigurationAsync(path) is { } config)
            await Get<IConfigReviewModeService>().EnterAsync(config, path);
        else
            await Get<IDialogService>().ShowErrorAsync(Text(LocKey.Profiles.ErrorLoad));
    }

    /// <summary>Writes the machine's current settings to a .jaltanix file.</summary>
    [RelayCommand]
    private async Task ExportConfigAsync()
    {
        if (await PickFileAsync(save: true) is not { } path)
            return;
        try
        {
            // The registry is initialized first, then the machine's settings are captured, put
            // into a selection set with empty second and third lists, and written for the current
            // machine.
            await Get<ICatalogSettingsRegistry>().InitializeAsync();
            var current = await Get<ISettingSnapshotSource>().CaptureAsync(CatalogScope.CurrentMachine);
            var set = await Get<IFileStore>().LoadAsync(new SelectionSet(current, [], []));
            await Get<IConfigFileWriter>().WriteAsync(set, CatalogScope.CurrentMachine, path);
        }
        catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
        {
            // Only I/O and access errors become an error dialog; any other exception leaves the
            // command.
            await Get<IDialogService>().ShowErrorAsync(ex.Message);
        }
    }

    /// <summary>
    /// The name is used only as the suggested save name; profile export passes the profile's name.
    /// </summary>
    private async Task<string?> PickFileAsync(bool save, string name = "Jaltanix")
    {
        // Unlike the theme handler, this uses GetRequiredService, so it throws when no Window is
        // registered.
        var window = Get<Window>().AppWindow.Id;
        if (save)
        {
            var saver = new FileSavePicker(window) { SuggestedFileName = name };
            saver.FileTypeChoices.Add("Jaltanix", [".jaltanix"]);
            // Cancelling gives a null file and so a null path.
            return (await saver.PickSaveFileAsync())?.Path;
        }

        var opener = new FileOpenPicker(window);
        opener.FileTypeFilter.Add(".jaltanix");
        return (await opener.PickSingleFileAsync())?.Path;
    }

    // ---- profiles ----

    public ObservableCollection<ProfileRow> Profiles { get; } = [];

    /// <summary>The name the current settings are saved under, typed beside the save button.</summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(SaveProfileCommand))]
    private string _newProfileName = string.Empty;

    /// <summary>A switch started on this page is running.</summary>
    [ObservableProperty]
    private bool _isProfileBusy;

    /// <summary>The rows, with the active profile's drift measured against the machine as it is now.</summary>
    internal async Task RefreshProfilesAsync()
    {
        var service = Get<IProfileService>();
        // Drift is counted once and passed to every row, though only the active profile's row uses
        // it.
        var drift = (await service.DriftAsync()).Count;
        // Cleared and refilled so the rows mirror the service's current list.
        Profiles.Clear();
        foreach (var profile in service.GetProfiles())
            Profiles.Add(ProfileRowFor(profile, service, drift));
    }

    /// <summary>
    /// Only the active profile carries a badge; a failed or unfinished switch, or settings changed since
    /// (its drift), needs attention.
    /// </summary>
    internal ProfileRow ProfileRowFor(SettingsProfile profile, IProfileService service, int drift)
    {
        var active = profile.Id == service.ActiveProfileId;
        // Checked in order: failure beats pending restart beats drift; drift 1 uses the singular
        // text, drift 3 gives the plural text with 3, and drift 0 shows plain active.
        var badge = !active ? string.Empty
            : service.LastSwitchFailed ? Text(LocKey.Profiles.StatusFailed)
            : service.PendingReboot.Count > 0 ? Text(LocKey.Profiles.StatusRestartNeeded)
            : drift == 1 ? Text(LocKey.Profiles.StatusChangedOne)
            : drift > 1 ? Text(LocKey.Profiles.StatusChanged, drift)
            : Text(LocKey.Profiles.StatusActive);
        // Attention is raised under the same conditions that choose any badge but plain active;
        // only user profiles can be deleted.
        return new ProfileRow(profile, profile.Name, profile.Description ?? string.Empty, badge,
            BadgeNeedsAttention: active && (service.LastSwitchFailed || service.PendingReboot.Count > 0 || drift > 0),
            // The failure line tells of the last switch, which failed (ActiveProfileFailed).
            FailedText: active && service.LastSwitchFailed ? Text(LocKey.Profiles.FailedTitle) : string.Empty,
            CanDelete: profile.Kind == ProfileKind.User,
            Text(LocKey.Button.Apply), Text(LocKey.Profiles.EditInBuilder), Text(LocKey.Button.Export), Text(LocKey.Button.Delete),
            new AsyncRelayCommand(() => ApplyProfileAsync(profile)),
            new AsyncRelayCommand(() => EditProfileAsync(profile)),
            new AsyncRelayCommand(() => ExportProfileAsync(profile)),
            new AsyncRelayCommand(() => DeleteProfileAsync(profile)));
    }

    private async Task ApplyProfileAsync(SettingsProfile profile)
    {
        IsProfileBusy = true;
        var switched = await Get<IProfileService>().SwitchAsync(profile);
        // Cleared as soon as the switch returns, before any dialog is shown.
        IsProfileBusy = false;

        // Null: another switch is running, and it reports for itself.
        if (switched is { } result)
        {
            var dialogs = Get<IDialogService>();
            // Settings not applied outrank a needed restart; exactly one uses the singular
            // message, more show the count.
            if (result.NotApplied.Count > 0)
                await dialogs.ShowInformationAsync(result.NotApplied.Count == 1
                    ? Text(LocKey.Profiles.FailedMessageOne, profile.Name)
                    : Text(LocKey.Profiles.FailedMessage, profile.Name, result.NotApplied.Count), Text(LocKey.Profiles.FailedTitle));
            else if (result.NeedsRestart.Count > 0)
                await dialogs.ShowInformationAsync(Text(LocKey.Profiles.RestartNeededMessage, profile.Name), Text(LocKey.Profiles.RestartNeededTitle));
            // A clean switch reminds of what the profile does not cover; its confirm button edits it in the builder.
            else if (await Get<IProfileService>().LoadAsync(profile) is { } file
                     && await Get<ICoverageSummaryService>().ShowProfileReminderAsync(profile, file))
                await EditProfileAsync(profile);
        }
        // Runs on every path, including when another switch was running.
        await RefreshProfilesAsync();
    }

    /// <summary>Opens builder mode on the Optimize page, started from the profile's settings.</summary>
    private async Task EditProfileAsync(SettingsProfile profile)
    {
        var dialogs = Get<IDialogService>();
        // A null configuration means the profile could not be read; nothing else changes.
        if (await Get<IProfileService>().LoadAsync(profile) is not { } config)
        {
            await dialogs.ShowErrorAsync(Text(LocKey.Profiles.ErrorLoad));
            return;
        }
        var mode = Get<IApplicationModeService>();
        // If the user declines to leave the current mode, the profile is not opened.
        if (!await ModeSwitchConfirmation.ConfirmLeavingAsync(mode, dialogs, _localization))
            return;
        // Entering the builder starts it afresh, so it is seeded after the switch.
        mode.SwitchTo(JaltanixMode.Builder, BuilderTarget.CurrentPc);
        Get<BuilderSelection>().StartFrom(config);
        // GetService returns null when no MainWindow is registered, so navigation is then skipped.
        _services.GetService<MainWindow>()?.Select("Optimize");
    }

    private async Task ExportProfileAsync(SettingsProfile profile)
    {
        // The export runs only when a path was picked, and the error shows only when ExportAsync
        // returns false.
        if (await PickFileAsync(save: true, profile.Name) is { } path && !await Get<IProfileService>().ExportAsync(profile, path))
            await Get<IDialogService>().ShowErrorAsync(Text(LocKey.Profiles.ExportFailed));
    }

    private async Task DeleteProfileAsync(SettingsProfile profile)
    {
        // Nothing is deleted unless the user confirms.
        if (!await ConfirmAsync(LocKey.Profiles.DeleteTitle, Text(LocKey.Profiles.DeleteMessage, profile.Name)))
            return;
        await Get<IProfileService>().DeleteAsync(profile);
        await RefreshProfilesAsync();
    }

    /// <summary>Saves the machine's current settings under the typed name, which the profiles must accept.</summary>
    [RelayCommand(CanExecute = nameof(CanSaveProfile))]
    private async Task SaveProfileAsync()
    {
        // A null result means the save was refused; the typed name is kept so it can be changed,
        // and cleared only on success.
        if (await Get<IProfileService>().SaveCurrentAsync(NewProfileName) is null)
            await Get<IDialogService>().ShowErrorAsync(Text(LocKey.Profiles.SaveFailed));
        else
            NewProfileName = string.Empty;
        await RefreshProfilesAsync();
    }

    /// <summary>
    /// Re-evaluated whenever NewProfileName changes, through NotifyCanExecuteChangedFor on that
    /// field.
    /// </summary>
    private bool CanSaveProfile() => Get<IProfileService>().IsNameAvailable(NewProfileName);

    /// <summary>Adds the settings of a .jaltanix file as a profile, named after the file unless the user renames it.</summary>
    [RelayCommand]
    private async Task AddProfileFromFileAsync()
    {
        var service = Get<IProfileService>();
        // The suggested name is the file name without extension, so "Work.jaltanix" suggests
        // "Work"; cancelling either step ends the command.
        if (await PickFileAsync(save: false) is not { } path ||
            await BuilderService.AskProfileNameAsync(service, _localization, Text(LocKey.Profiles.AddFromFileTitle),
                Text(LocKey.Builder.SaveProfileMessage), Path.GetFileNameWithoutExtension(path)) is not { } name)
            return;
        // A null result means the file was not added as a profile.
        if (await service.AddFromFileAsync(path, name) is null)
            await Get<IDialogService>().ShowErrorAsync(Text(LocKey.Profiles.AddFromFileFailed));
        await RefreshProfilesAsync();
    }

    // ---- loading and helpers ----

    private bool _loaded;

    /// <summary>Reads what lives outside the preferences: the profiles, the sign-in task and the background tasks.</summary>
    public async Task LoadAsync()
    {
        // Set first, so a language change from now on reruns LoadAsync.
        _loaded = true;
        var tasks = Get<IBackgroundTaskService>();
        // WatchMaintenance subscribes only while no service is watched, so repeated loads do not
        // subscribe twice.
        WatchMaintenance(tasks);
        // The three reads are awaited one after another.
        await LoadSignInOptionsAsync(tasks);
        await RefreshBackgroundAsync(tasks);
        await RefreshProfilesAsync();
    }

    /// <summary>
    /// Resolved at each access, like every other service.
    /// </summary>
    private ILogService Log => Get<ILogService>();

    /// <summary>
    /// GetRequiredService throws when T is not registered.
    /// </summary>
    private T Get<T>() where T : notnull => _services.GetRequiredService<T>();

    /// <summary>
    /// The key's Value is the string looked up; args are handed on with it.
    /// </summary>
    private string Text(LocKey key, params object?[] args) => _localization.GetString(key.Value, args);

    /// <summary>The key rides in the tag, so a new language can rename the option.</summary>
    private ComboBoxDisplayOption Option(LocKey key, object value) => new(Text(key), value, tag: key);

    /// <summary>
    /// Returns the first option whose value Equals the given one, or null if none does; boxed enums
    /// match only the same enum type and value.
    /// </summary>
    private static ComboBoxDisplayOption? Pick(IEnumerable<ComboBoxDisplayOption> options, object value) =>
        options.FirstOrDefault(option => option.Value.Equals(value));

    /// <summary>The preferences service logs its own failures.</summary>
    private void Save<T>(string key, T value)
    {
        // Not awaited, so the UI does not wait on the write.
        if (!_quiet)
            _ = _preferences.SetPreferenceAsync(key, value);
    }

    private void Quietly(Action change)
    {
        // While set, change handlers and Save ignore what the change does.
        _quiet = true;
        try
        {
            change();
        }
        finally
        {
            // Cleared in finally so an exception inside the change does not leave later user
            // changes ignored.
            _quiet = false;
        }
    }

    /// <summary>
    /// Returns the dialog's Confirmed value, false when the user declines.
    /// </summary>
    private async Task<bool> ConfirmAsync(LocKey title, string message) =>
        (await Get<IDialogService>().ShowConfirmationAsync(new ConfirmationRequest { Title = Text(title), Message = message })).Confirmed;
}
