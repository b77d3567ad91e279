/*
 * Round-trips an answer file through the Autounattend page. A selection set is rendered to the
 * builder's answer-file path, loaded into a fresh BuilderSelection, and checked on the selection
 * and on the page's summaries. Then the page's cards are edited, the current selection is rendered
 * again over the same path, and a second page reads it back. Page wires each page over the shared
 * ProfileWorld files, so both pages see the same file, and Cards flattens the grouped cards and
 * their children into one lookup by setting id.
 */
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Services;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.UI.Features.Autounattend.ViewModels;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.Common.ViewModels;
using Jaltanix.UI.Features.Optimize.ViewModels;
using Xunit;

namespace Jaltanix.Tests.UI;

public class AutounattendViewModelTests
{
    /// <summary>
    /// Each call makes its own mode service and selection, so the second page starts empty and owes
    /// all it shows to the file.
    /// </summary>
    private static (AutounattendViewModel Page, BuilderSelection Selection) Page(ProfileWorld world)
    {
        var mode = new ApplicationModeService();
        var selection = new BuilderSelection(mode, world.Snapshot, world.ConfigLoad, new MachineScope());
        return (new AutounattendViewModel(selection, mode, null!, new AutounattendReader(world.Files, new ConfigMigrationService(), world.Log),
            world.Files, new HomeUser(), world.Localization, world.Log), selection);
    }

    /// <summary>Every card of the page by its setting, the children under their parents' cards too.</summary>
    private static Dictionary<string, SettingItemViewModel> Cards(AutounattendViewModel page) =>
        page.GroupedSettings.SelectMany(group => group).SelectMany(card => card.Children.Prepend(card)).ToDictionary(card => card.SettingId);

    /// <summary>
    /// Sets the text of the field with that key; Single throws if the row has none or several.
    /// </summary>
    private static void Type(ListRowViewModel row, string key, string text) => row.Fields.Single(field => field.Key == key).Text = text;

    [Fact]
    public async Task A_saved_answer_file_is_read_back_into_the_builder_and_its_cards()
    {
        var world = new ProfileWorld();
        // Two toggles, one removed app and one app installed by winget id.
        var set = new SelectionSet(
            [new("context-menu-take-ownership", new ChoiceValue.Toggle(true)), new("context-menu-firewall", new ChoiceValue.Toggle(false))],
            [new AppChoice("xbox", "Xbox apps", [])],
            [new AppChoice("my-tool", "My tool", [], WinGetPackageId: "Example.MyTool")]);
        var path = BuilderService.AnswerFilePath(new HomeUser(), world.Files);
        await new AutounattendRenderer(world.Files).SaveAsync(set, null, path);
        var (page, selection) = Page(world);

        await page.LoadIncludedAsync();

        // Loading marks the builder as seeded from a config file.
        Assert.Equal(BuilderSeed.ConfigFile, selection.Seed);
        // The answer file also carries what its rules settle: the touch keyboard for setup, and Jaltanix to install the apps.
        Assert.Equal([new("gaming-touch-keyboard-service", new ChoiceValue.Option(2)), .. set.Settings, new("autounattend-desktop-shortcut", new ChoiceValue.Option(2))],
            selection.Current.Settings);
        // The count shown is 2, the toggles that were given, not the four settings the selection
        // now holds.
        Assert.Equal("Autounattend_Included_Settings:2", page.CustomizeSettings.Description);
        // The installed summary names the winget app and the removed summary names the Xbox apps.
        Assert.Equal(("My tool", "Xbox apps"), (page.InstalledApps.Names, page.RemovedApps.Names));
        Assert.Equal(3, page.SelectedSeedIndex);

        // On the cards: a disk layout, a computer name, an account, a script and an installer.
        await page.RefreshSettingsAsync();
        var cards = Cards(page);
        // The disk card's second option, read back as value 1 below.
        cards["autounattend-disk"].SelectOption(default, cards["autounattend-disk"].ComboBoxOptions[1]);
        cards["autounattend-computer-name"].CommitText("PC-1");
        // AddRow appends an empty row, index 0 here, whose fields are typed next.
        cards["autounattend-accounts"].AddRow();
        Type(cards["autounattend-accounts"].Rows[0], "name", "anna");
        Type(cards["autounattend-accounts"].Rows[0], "password", "s3cret");
        cards["autounattend-user-script-system"].AddRow();
        Type(cards["autounattend-user-script-system"].Rows[0], "script", "Write-Output hi");
        // The own-installer row lives on the installed-apps section, not on a card, as the check
        // below confirms.
        page.InstalledApps.AddOwnInstaller();
        Type(page.InstalledApps.OwnInstallerRows![0], "file", @"C:\Setup\tool.exe");
        Assert.False(cards.ContainsKey("autounattend-own-installers"));
        await new AutounattendRenderer(world.Files).SaveAsync(selection.Current, null, path);

        var (again, _) = Page(world);
        await again.LoadIncludedAsync();
        await again.RefreshSettingsAsync();

        cards = Cards(again);
        // Each edited value survives the render and the reload.
        Assert.Equal((1, "PC-1"), (cards["autounattend-disk"].SelectedValue, cards["autounattend-computer-name"].SelectedValue));
        // Fields left untyped come back with their defaults: an empty second field,
        // Administrators, and false in the last.
        Assert.Equal(["anna", "", "Administrators", "s3cret", "false"], cards["autounattend-accounts"].Rows.Single().Fields.Select(field => field.Text));
        // The script row gets 0 in its first field beside the typed script.
        Assert.Equal(["0", "Write-Output hi"], cards["autounattend-user-script-system"].Rows.Single().Fields.Select(field => field.Text));
        // The installer path survives and the second field stays empty.
        Assert.Equal([@"C:\Setup\tool.exe", ""], again.InstalledApps.OwnInstallerRows!.Single().Fields.Select(field => field.Text));
    }
}
