using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Services;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Autounattend.ViewModels;
using Jaltanix.UI.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AutounattendViewModelTests
{
    [Fact]
    public async Task A_saved_answer_file_is_read_back_into_the_builder_and_its_cards()
    {
        var world = new ProfileWorld();
        var set = new SelectionSet(
            [new("context-menu-take-ownership", new ChoiceValue.Toggle(true)), new("context-menu-firewall", new ChoiceValue.Toggle(false))],
            [new AppChoice("xbox", "Xbox apps", [])],
            [new AppChoice("my-tool", "My tool", [], WinGetPackageId: "Example.MyTool")]);
        await new AutounattendRenderer(world.Files).SaveAsync(set, null, BuilderService.AnswerFilePath(new HomeUser(), world.Files));
        var mode = new ApplicationModeService();
        var selection = new BuilderSelection(mode, new SettingSnapshotSource(world.Machine), world.ConfigLoad, new MachineScope());
        var page = new AutounattendViewModel(selection, mode, null!, new AutounattendReader(world.Files, new ConfigMigrationService(), world.Log),
            world.Files, new HomeUser(), world.Localization, world.Log);

        await page.LoadIncludedAsync();

        Assert.Equal(BuilderSeed.ConfigFile, selection.Seed);
        Assert.Equal(set.Settings, selection.Current.Settings);
        Assert.Equal("Autounattend_Included_Settings:2", page.CustomizeSettings.Description);
        Assert.Equal(("My tool", "Xbox apps"), (page.InstalledApps.Names, page.RemovedApps.Names));
        Assert.Equal(3, page.SelectedSeedIndex);
    }
}
