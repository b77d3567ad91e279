using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Tests.Infrastructure;
using Jaltanix.UI.Features.Settings.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.UI;

public class SettingsPageTests
{
    private readonly MemoryPreferences _preferences = new();

    private SettingsViewModel Page() => new(new ServiceCollection()
        .AddSingleton<ILocalizationService, EchoLocalization>()
        .AddSingleton<IUserPreferencesService>(_preferences)
        .BuildServiceProvider());

    [Fact]
    public void The_update_check_card_offers_off_daily_and_weekly_and_saves_the_choice()
    {
        var page = Page();

        Assert.Equal([AppUpdateCheckFrequency.Off, AppUpdateCheckFrequency.Daily, AppUpdateCheckFrequency.Weekly],
            page.UpdateCheckOptions.Select(option => option.Value));
        Assert.Equal(AppUpdateCheckFrequency.Daily, page.SelectedUpdateCheckOption!.Value);
        page.SelectedUpdateCheckOption = page.UpdateCheckOptions[2];
        Assert.Equal(AppUpdateCheckFrequency.Weekly, _preferences.Values["AppUpdateCheckFrequency"]);
    }

    [Fact]
    public void The_jaltanix_update_action_is_saved_apart_from_the_apps_action()
    {
        var page = Page();

        page.SelectedJaltanixUpdateActionOption = page.JaltanixUpdateActionOptions.Single(option => option.Value is AppUpdateAction.Install);

        Assert.Equal(AppUpdateAction.Install, _preferences.Values["JaltanixUpdateAction"]);
        Assert.False(_preferences.Values.ContainsKey("AppUpdateAction"));
    }

    [Fact]
    public void A_theme_is_saved_by_the_name_the_tray_reads_and_maps_to_the_window_theme()
    {
        var page = Page();

        page.SelectedThemeOption = page.Themes.Single(option => option.Value is "DarkNative");

        Assert.Equal("DarkNative", _preferences.Values["Theme"]);
        Assert.Equal(ElementTheme.Dark, SettingsViewModel.ThemeFor("DarkNative"));
        Assert.Equal(ElementTheme.Default, SettingsViewModel.ThemeFor("System"));
    }

    [Fact]
    public void Saved_choices_are_shown_without_being_saved_again()
    {
        _preferences.Values["AppUpdateAction"] = AppUpdateAction.Install;
        _preferences.Values["MinimizeToTray"] = true;

        var page = Page();

        Assert.Equal(AppUpdateAction.Install, page.SelectedUpdateActionOption!.Value);
        Assert.True(page.MinimizeToTray);
        Assert.Equal(2, _preferences.Values.Count);
        page.CloseToTray = true;
        Assert.Equal(true, _preferences.Values["CloseToTray"]);
    }

    [Fact]
    public void A_registered_task_can_be_switched_off_and_removed_but_needs_no_repair()
    {
        var row = Page().RemovalTaskRow(new RemovalTaskState("BloatRemoval", true, true, "x.ps1", null, null, ["Clipchamp"]), null!);

        Assert.True(row.Active && row.ShowScriptPresent && row.CanToggle && row.CanRemove);
        Assert.False(row.EnableTask);
        Assert.False(row.CanRepair || row.ShowScriptMissing);
        Assert.Equal("BackgroundTasks_Health_Active", row.TaskStatus);
        Assert.Equal("BackgroundTasks_Removes:Clipchamp", row.Detail);
    }

    [Fact]
    public void A_missing_task_cannot_be_switched_but_can_be_repaired()
    {
        var row = Page().RemovalTaskRow(new RemovalTaskState("BloatRemoval", null, true, "x.ps1", null, null, []), null!);

        Assert.True(row.Inactive && row.CanRepair && row.ShowScriptPresent);
        Assert.False(row.CanToggle);
        Assert.Equal("BackgroundTasks_Health_NoTask", row.TaskStatus);
    }

    [Fact]
    public void A_task_whose_script_is_gone_shows_it_missing_and_can_be_repaired()
    {
        var row = Page().RemovalTaskRow(new RemovalTaskState("BloatRemoval", false, false, "x.ps1", null, null, []), null!);

        Assert.True(row.ShowScriptMissing && row.CanRepair && row.CanToggle && row.Inactive);
        Assert.True(row.EnableTask);
        Assert.Equal("BackgroundTasks_ScriptMissing", row.ScriptStatus);
    }

    [Fact]
    public void The_status_row_tells_of_the_last_check_and_names_the_apps_it_removed_again()
    {
        var registry = new FakeRegistry();
        registry.SetValue(BackgroundTaskService.KeptKey, "windows-app-onenote", "2024-03-01", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastCheck", "2024-03-05T10:00:00", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastResult", "RemovedAgain", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "RemovedAgain", "windows-app-onenote", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastRemovedAgain", "2024-03-04T09:00:00", RegistryValueKind.String);
        // Only the registry is read for the status and the kept list.
        var tasks = new BackgroundTaskService(new FakeLog(), null!, null!, registry, null!, null!, null!, null!, lockRoot: "unused");

        var row = Page().StatusRow(tasks.GetStatus(), tasks.GetKeptApps(), checksAtSignIn: false, tasks);

        Assert.Equal("BackgroundTasks_LastCheck:" + new DateTime(2024, 3, 5, 10, 0, 0).ToString("g"), row.Title);
        Assert.Equal("BackgroundTasks_Result_RemovedAgain BackgroundTasks_LastPutBack:" + new DateTime(2024, 3, 4, 9, 0, 0).ToString("g") + ",OneNote", row.Detail);
        Assert.Equal("BackgroundTasks_CheckNow", row.PrimaryText);
    }

    [Fact]
    public void A_kept_app_row_offers_only_to_stop_keeping_it()
    {
        var row = Page().KeptAppRow(new KeptApp("clipchamp", "Clipchamp", new DateTime(2024, 3, 5), 2, "BloatRemoval"), null!);

        Assert.True(row.HasPrimary);
        Assert.False(row.HasSecondary);
        Assert.Equal("BackgroundTasks_StopKeeping", row.PrimaryText);
        Assert.EndsWith("BackgroundTasks_KeptApp_Returned:2", row.Detail);
    }
}
