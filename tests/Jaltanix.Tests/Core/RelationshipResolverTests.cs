using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Customize.Catalogs;
using Xunit;

namespace Jaltanix.Tests.Core;

public class RelationshipResolverTests
{
    private static readonly LocKey On = LocKey.Common.Enabled;
    private static readonly LocKey Off = LocKey.Common.Disabled;
    private static readonly WinBuild Build = new(26100, 0);

    /// <summary>
    /// Any setting missing from the dictionary reads as Off.
    /// </summary>
    private static Func<string, LocKey?> States(Dictionary<string, LocKey> current) =>
        id => current.TryGetValue(id, out var label) ? label : Off;

    [Fact]
    public void A_menu_entry_brings_the_menus_it_needs()
    {
        var chkdsk = SettingCatalog.Find("context-menu-chkdsk")!;

        var actions = RelationshipResolver.ResolveForward(chkdsk, On, States(new() { ["context-menu-classic"] = On }));

        // Classic is already on, so only the repair menu is queued.
        Assert.Equal([new ApplyAction("context-menu-repair-menu", On)], actions);
    }

    [Fact]
    public void Turning_a_menu_off_turns_its_entries_off()
    {
        var menu = SettingCatalog.Find("context-menu-troubleshooting-menu")!;

        var actions = RelationshipResolver.ResolveForward(menu, Off, States([]));

        // Seven is the number of entries the catalog ties to this menu; the count moves when
        // entries are added or removed.
        Assert.Equal(7, actions.Count);
        Assert.All(actions, action => Assert.Equal(Off, action.StateLabel));
        Assert.Contains(actions, action => action.SettingId == "context-menu-battery-report");
    }

    [Fact]
    public void The_last_entry_turned_off_turns_its_menu_off()
    {
        var current = new Dictionary<string, LocKey> { ["context-menu-repair-menu"] = On };

        // Every other entry reads Off, so turning sfc off leaves the repair menu with no entry on.
        var actions = RelationshipResolver.ResolveReverseSync("context-menu-sfc", ContextMenuCustomizationsCatalog.All, States(current));

        Assert.Equal([new ApplyAction("context-menu-repair-menu", Off)], actions);
    }

    [Fact]
    public void Leaving_a_required_state_resets_the_dependants_to_their_windows_default()
    {
        // Off carries the WindowsDefault role, so a reset lands on Off.
        Setting TwoStates(string id, Link? link) => new()
        {
            Id = id,
            States =
            [
                new() { Label = On, Links = link is null ? [] : [link] },
                new() { Label = Off, Roles = [StateRole.WindowsDefault] },
            ],
        };
        var settings = new[]
        {
            TwoStates("parent", null),
            TwoStates("child", new Link("parent", LinkKind.Requires, On) { ReverseCascade = true }),
            TwoStates("unlinked", new Link("parent", LinkKind.Requires, On)),
        };

        // Only child opts into ReverseCascade, so unlinked stays on although it also requires
        // parent On.
        var actions = RelationshipResolver.ResolveReverseCascade("parent", Off, settings,
            States(new() { ["child"] = On, ["unlinked"] = On }), Build);

        Assert.Equal([new ApplyAction("child", Off, IsReset: true)], actions);
    }
}
