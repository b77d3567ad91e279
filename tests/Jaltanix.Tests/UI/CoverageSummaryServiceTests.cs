/*
 * Checks the summary shown after a config import and the start of the program from a config file.
 * In the first test the file holds a retired id and a setting filed under the wrong feature. One
 * dialog then appears with a verdict and a save-updated-copy button, and a copy beside the file
 * moves the setting and leaves the retired one out. The second test puts a small service provider
 * into App.Services through reflection, then runs App.ApplyConfigFileAsync. It checks for one
 * backup, a registry value written through the real writer, and the retired item in the summary.
 */
using System.Text.Json;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jaltanix.Tests.UI;

public class CoverageSummaryServiceTests
{
    [Fact]
    public async Task An_imported_file_with_a_retired_and_a_moved_setting_offers_an_updated_copy()
    {
        var world = new ProfileWorld();
        // Take-ownership is on and firewall off on the machine, matching the file's values.
        world.Set("context-menu-take-ownership", true);
        world.Set("context-menu-firewall", false);
        var file = new JaltanixConfigFile
        {
            Customize = new()
            {
                Features = new()
                {
                    ["ContextMenu"] = new()
                    {
                        Items = [new() { Id = "context-menu-take-ownership", IsSelected = true }, new() { Id = "context-menu-gone", Name = "Gone", IsSelected = true }],
                    },
                },
            },
            // Filed under a feature it does not belong to.
            Optimize = new() { Features = new() { ["Privacy"] = new() { Items = [new() { Id = "context-menu-firewall", IsSelected = false }] } } },
        };
        // The file goes under a path so that the updated copy's name can be derived from it.
        world.Files.WriteAllText("/in/old.jaltanix", JsonSerializer.Serialize(file, ConfigFileConstants.JsonOptions));
        var dialogs = new ConfirmingDialogs();
        var coverage = new CoverageSummaryService(world.ConfigLoad, world.Registry, world.Files, dialogs,
            world.Localization, world.Log, world.Preferences, world.Snapshot, null!);

        await coverage.ShowImportSummaryAsync(file, "/in/old.jaltanix", [], []);

        // Exactly one dialog is shown.
        var request = Assert.Single(dialogs.Asked);
        // The active power plan, which the file does not hold, is listed as missing after it.
        Assert.Equal("Gone", Assert.Single(request.Sections[0].Rows).Title);
        Assert.NotNull(request.Verdict);
        Assert.Equal("Config_Import_SaveUpdatedCopy", request.ConfirmButtonText);
        // The copy files the moved setting under its own feature and leaves the retired one out.
        var copy = JsonSerializer.Deserialize<JaltanixConfigFile>(
            world.Files.Files["/in/old (Config_Import_UpdatedCopySuffix).jaltanix"], ConfigFileConstants.JsonOptions)!;
        // Firewall moved to ContextMenu, which leaves Optimize with no features.
        Assert.Empty(copy.Optimize.Features);
        Assert.Equal(["context-menu-take-ownership", "context-menu-firewall"], copy.Customize.Features["ContextMenu"].Items.Select(i => i.Id));
    }

    [Fact]
    public async Task A_config_start_backs_up_applies_the_file_through_the_apply_engine_and_shows_the_summary()
    {
        var world = new ProfileWorld();
        var registry = new FakeRegistry();
        // This writer also gets a RegImportService over the same FakeRegistry, so its writes land
        // where the assertion below reads.
        var writer = new WindowsStateWriter(registry, null!, null!, null!, null!, null!, null!, null!, world.Log, new RegImportService(registry));
        var dialogs = new ConfirmingDialogs();
        var file = new JaltanixConfigFile
        {
            Customize = new() { Features = new() { ["ContextMenu"] = new() { Items =
                [new() { Id = "context-menu-take-ownership", IsSelected = true }, new() { Id = "context-menu-gone", Name = "Gone", IsSelected = true }] } } },
        };
        world.Files.WriteAllText("/in/new.jaltanix", JsonSerializer.Serialize(file, ConfigFileConstants.JsonOptions));
        // What App.Services holds for this job: the program's load, apply and summary over the fakes. The
        // setting restarts nothing.
        typeof(App).GetProperty(nameof(App.Services))!.SetValue(null, new ServiceCollection()
            .AddSingleton<IConfigLoadService>(world.ConfigLoad)
            .AddSingleton<IConfigApplicationExecutionService>(new ConfigApplicationExecutionService(writer, new FileStore(world.Files), null!,
                world.Backups, new OptionProviderRegistry(), world.Localization, world.Log, world.Machine))
            .AddSingleton<ICoverageSummaryService>(new CoverageSummaryService(world.ConfigLoad, world.Registry, world.Files, dialogs,
                world.Localization, world.Log, world.Preferences, world.Snapshot, null!))
            .AddSingleton<IDialogService>(dialogs)
            .AddSingleton<ILocalizationService>(world.Localization)
            .BuildServiceProvider());

        await App.ApplyConfigFileAsync("/in/new.jaltanix");

        // Exactly one user backup is taken before the apply.
        Assert.Equal(1, world.Backups.Taken);
        // Applying take-ownership writes "Take Ownership" as the default value of the
        // TakeOwnership shell key.
        Assert.Equal("Take Ownership", registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Classes\*\shell\TakeOwnership", ""));
        Assert.Contains("Gone", Assert.Single(dialogs.Asked).Sections.SelectMany(section => section.Rows).Select(row => row.Title));
    }
}
