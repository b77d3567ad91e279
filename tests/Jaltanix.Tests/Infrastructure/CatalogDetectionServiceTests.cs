/*
 * Checks that the catalog detection service reads each context menu setting as the state its
 * registry holds. For every state, a fresh fake registry is filled with the state's payload values
 * and its .reg imports. Detection must then match the state's label. A registry that fits no state
 * must read as Custom, labeled Disabled.
 */
using Microsoft.Win32;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Localization;
using Jaltanix.Core.Features.Customize.Catalogs;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class CatalogDetectionServiceTests
{
    /// <summary>
    /// Builds a detection service over the given registry, detects the one setting, and picks its
    /// result by the setting's id.
    /// </summary>
    private static async Task<CatalogDetectionResult> DetectAsync(FakeRegistry registry, Setting setting) =>
        (await new CatalogDetectionService(new RegistryDetectionContext(registry, null!)).DetectAsync([setting]))[setting.Id];

    [Fact]
    public async Task Each_context_menu_setting_reads_as_the_state_its_registry_holds()
    {
        foreach (var setting in ContextMenuCustomizationsCatalog.All)
            foreach (var state in setting.States)
            {
                // A new registry per state keeps values written for earlier states from changing
                // the result.
                var registry = new FakeRegistry();
                // Only values with a write payload are written, each at its target's first path
                // under the target's value name and kind.
                foreach (var (key, value) in state.Set)
                    if (value.WritePayload is { } payload && RegTargetReader.Target(setting, key) is var target)
                        registry.SetValue(target.Paths[0], target.ValueName!, payload, target.Kind);
                // An apply imports the state's .reg payload after its values, so the payload must agree with them.
                foreach (var reg in state.Effects.OfType<RegContentEffect>())
                    await new RegImportService(registry).RunRegImportAsync(reg.Content);

                Assert.Equal(new CatalogDetectionResult(state.Label, SettingDetectionOutcome.Matched),
                    await DetectAsync(registry, setting));
            }
    }

    [Fact]
    public async Task Values_that_match_no_state_read_as_a_custom_fallback()
    {
        // Single throws unless exactly one catalog setting has this id.
        var classic = ContextMenuCustomizationsCatalog.All.Single(s => s.Id == "context-menu-classic");
        var registry = new FakeRegistry();
        // Enabled needs both values; with one of them the setting is in neither state.
        registry.SetValue(((RegTarget)classic.Targets[0]).Paths[0], "", "", RegistryValueKind.String);

        Assert.Equal(new CatalogDetectionResult(LocKey.Common.Disabled, SettingDetectionOutcome.Custom),
            await DetectAsync(registry, classic));
    }
}
