/*
 * Tests the settings page view model against an in-memory preferences store, and the rows it
 * builds for background tasks. The first test seeds two saved choices and checks that the page
 * shows them without writing any more entries. It then changes four choices and compares the whole
 * store, sorted by key, to see each change saved under its key. The other tests feed task, status
 * and kept-app records to RemovalTaskRow, StatusRow and KeptAppRow and check which flags and texts
 * each state yields. The status row reads its input through BackgroundTaskService over a registry
 * filled in the test.
 */
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Enums;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Settings.ViewModels;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Win32;
using Xunit;

namespace Jaltanix.Tests.UI;

public class SettingsPageTests
{
    /// <summary>
    /// Serves both as the page's IUserPreferencesService and as the record of what the page wrote.
    /// </summary>
    private readonly MemoryPreferences _preferences = new();

    /// <summary>
    /// Each call builds a new page over the same _preferences, so a page reads whatever was stored
    /// before it.
    /// </summary>
    private SettingsViewModel Page() => new(new ServiceCollection()
        .AddSingleton<ILocalizationService, EchoLocalization>()
        .AddSingleton<IUserPreferencesService>(_preferences)
        .BuildServiceProvider());

    [Fact]
    public void Saved_choices_are_shown_without_being_saved_again_and_each_change_is_saved_under_the_name_its_reader_reads()
    {
        _preferences.Values["AppUpdateAction"] = AppUpdateAction.Install;
        _preferences.Values["MinimizeToTray"] = true;

        var page = Page();

        Assert.Equal(AppUpdateAction.Install, page.SelectedUpdateActionOption!.Value);
        Assert.True(page.MinimizeToTray);
        // Still only the two seeded entries: loading showed them but wrote nothing, not even the
        // update-check frequency, which shows Daily without being stored.
        Assert.Equal(2, _preferences.Values.Count);
        Assert.Equal([AppUpdateCheckFrequency.Off, AppUpdateCheckFrequency.Daily, AppUpdateCheckFrequency.Weekly],
            page.UpdateCheckOptions.Select(option => option.Value));
        Assert.Equal(AppUpdateCheckFrequency.Daily, page.SelectedUpdateCheckOption!.Value);

        // Index 2 is Weekly in the Off, Daily, Weekly order checked above.
        page.SelectedUpdateCheckOption = page.UpdateCheckOptions[2];
        // The Jaltanix update action is saved apart from the apps' action.
        page.SelectedJaltanixUpdateActionOption = page.JaltanixUpdateActionOptions.Single(option => option.Value is AppUpdateAction.Install);
        // The tray reads the theme by the same name.
        page.SelectedThemeOption = page.Themes.Single(option => option.Value is "DarkNative");
        page.CloseToTray = true;

        // Six entries: the two seeds unchanged plus one for each of the four changes. The ordinal
        // sort fixes their order so that a single string compares them all.
        Assert.Equal(
            "AppUpdateAction=Install AppUpdateCheckFrequency=Weekly CloseToTray=True JaltanixUpdateAction=Install MinimizeToTray=True Theme=DarkNative",
            string.Join(" ", _preferences.Values.OrderBy(pair => pair.Key, StringComparer.Ordinal).Select(pair => $"{pair.Key}={pair.Value}")));
    }

    [Fact]
    public void A_registered_task_can_be_switched_off_and_removed_but_needs_no_repair()
    {
        // Both flags true with a script path give an active task with its script present. The app
        // name list comes out in Detail.
        var row = Page().RemovalTaskRow(new RemovalTaskState("BloatRemoval", true, true, "x.ps1", null, null, ["Clipchamp"]), null!);

        Assert.True(row.Active && row.ShowScriptPresent && row.CanToggle && row.CanRemove);
        Assert.False(row.EnableTask);
        Assert.False(row.CanRepair || row.ShowScriptMissing);
        Assert.Equal("BackgroundTasks_Health_Active", row.TaskStatus);
        Assert.Equal("BackgroundTasks_Removes:Clipchamp", row.Detail);
    }

    [Fact]
    public void A_missing_task_whose_script_is_gone_cannot_be_switched_but_can_be_repaired()
    {
        // A null second argument with a false third gives a row with no task, which can be
        // repaired but not toggled, and whose script is marked missing.
        var row = Page().RemovalTaskRow(new RemovalTaskState("BloatRemoval", null, false, "x.ps1", null, null, []), null!);

        Assert.True(row.Inactive && row.CanRepair && row.ShowScriptMissing);
        Assert.False(row.CanToggle);
        Assert.Equal("BackgroundTasks_Health_NoTask", row.TaskStatus);
        Assert.Equal("BackgroundTasks_ScriptMissing", row.ScriptStatus);
    }

    [Fact]
    public void The_status_row_tells_of_the_last_check_and_names_the_apps_it_removed_again()
    {
        // Values go under the keys BackgroundTaskService exposes, so GetStatus and GetKeptApps
        // return what is written here.
        var registry = new FakeRegistry();
        registry.SetValue(BackgroundTaskService.KeptKey, "windows-app-onenote", "2024-03-01", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastCheck", "2024-03-05T10:00:00", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastResult", "RemovedAgain", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "RemovedAgain", "windows-app-onenote", RegistryValueKind.String);
        registry.SetValue(BackgroundTaskService.StatusKey, "LastRemovedAgain", "2024-03-04T09:00:00", RegistryValueKind.String);
        // Only the registry is read for the status and the kept list.
        var tasks = new BackgroundTaskService(new FakeLog(), null!, null!, registry, null!, null!, null!, null!, lockRoot: "unused");

        var row = Page().StatusRow(tasks.GetStatus(), tasks.GetKeptApps(), checksAtSignIn: false, tasks);

        // The time is formatted with the current culture's general 'g' pattern, so the expected
        // text is built the same way rather than written out.
        Assert.Equal("BackgroundTasks_LastCheck:" + new DateTime(2024, 3, 5, 10, 0, 0).ToString("g"), row.Title);
        // The id recorded as removed again appears by its name, OneNote, after the time it was
        // last put back.
        Assert.Equal("BackgroundTasks_Result_RemovedAgain BackgroundTasks_LastPutBack:" + new DateTime(2024, 3, 4, 9, 0, 0).ToString("g") + ",OneNote", row.Detail);
        Assert.Equal("BackgroundTasks_CheckNow", row.PrimaryText);
    }

    [Fact]
    public void A_kept_app_row_tells_how_often_it_came_back()
    {
        // The fourth argument, 2, comes out as the Returned count at the end of Detail.
        var row = Page().KeptAppRow(new KeptApp("clipchamp", "Clipchamp", new DateTime(2024, 3, 5), 2, "BloatRemoval"), null!);

        Assert.EndsWith("BackgroundTasks_KeptApp_Returned:2", row.Detail);
    }
}
