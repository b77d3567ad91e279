/*
 * Declares a static, read-only catalog of settings for the gaming and performance feature. Its
 * single entry sets the touch keyboard service's registry Start value to one of three states.
 */
using System.Collections.Generic;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Localization;

namespace Jaltanix.Core.Features.Optimize.Catalogs;

/// <summary>
/// Holds data only; no code here reads or writes the registry.
/// </summary>
public static class GamingAndPerformanceOptimizationsCatalog
{
    public const string FeatureId = "GamingPerformance";
    /// <summary>
    /// The list is built once by the static initializer. The states follow the Windows service
    /// Start codes: 2 automatic, 3 manual, 4 disabled. Manual is marked as both the Windows default
    /// and the fallback.
    /// </summary>
    public static IReadOnlyList<Setting> All { get; } =
    [
        new()
        {
            // The start type of the touch keyboard's service; an answer file needs it running
            // (AutounattendInputService).
            Id = "gaming-touch-keyboard-service",
            Display = new Display { Name = LocKey.Setting.GamingTouchKeyboardService.Name, Description = LocKey.Setting.GamingTouchKeyboardService.Description, GroupName = LocKey.SettingGroup.SystemServices, Icon = FluentIcons.Keyboard },
            Targets =
            [
                new RegTarget("Start", ["HKEY_LOCAL_MACHINE\\SYSTEM\\CurrentControlSet\\Services\\TabletInputService"], "Start", Microsoft.Win32.RegistryValueKind.DWord)
            ],
            States =
            [
                new() { Label = LocKey.ServiceOption.Disabled, Set = new() { ["Start"] = StateValue.Of(4) } },
                new() { Label = LocKey.ServiceOption.Manual, Roles = [StateRole.WindowsDefault], IsFallback = true, Set = new() { ["Start"] = StateValue.Of(3) } },
                new() { Label = LocKey.ServiceOption.AutomaticRecommended, Roles = [StateRole.Recommended], Set = new() { ["Start"] = StateValue.Of(2) } },
            ]
        },
    ];
}
