using System.Text.RegularExpressions;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Common.Catalog;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

/// <summary>
/// Turns one setting choice into the ops that put the machine in the chosen state, and an op into
/// the PowerShell an answer file runs for it. Registry targets are written in the shape
/// RegTargetReader reads back.
/// </summary>
internal static class ApplyOpScriptEmitter
{
    public static string MissingSettingMessage(string settingId) =>
        $"'{settingId}' is not in the catalog, so its choice is skipped";

    public static string UnresolvedMessage(Setting setting, ChoiceValue value) =>
        $"'{setting.Id}' has no state for the choice {value}";

    /// <summary>An action runs only when ticked; an unticked one has nothing to apply.</summary>
    public static bool IsUnselectedAction(Setting setting, ChoiceValue value) =>
        setting.Control == ControlKind.Action && value is ChoiceValue.Toggle { On: false } or ChoiceValue.CheckBox { Checked: false };

    /// <summary>
    /// Null when the choice names no state of the setting. A setting not offered on this build
    /// gets no ops, and a state's effects for other builds are left out.
    /// </summary>
    public static IReadOnlyList<ApplyOp>? OpsFor(Setting setting, ChoiceValue value,
        IReadOnlyList<Setting> catalog, WinBuild build, IOptionProviderRegistry optionProviders)
    {
        if (value is ChoiceValue.Keyed keyed) return KeyedOps(setting, keyed, optionProviders);
        if (StateFor(setting, value) is not { } state) return null;
        if (!Offered(setting.Availability.Builds, build)) return [];
        var ops = new List<ApplyOp>();
        AddStateOps(ops, setting, state, catalog, build);
        return ops;
    }

    /// <summary>
    /// The state SelectionSet.ChosenState gives the choice. A ticked action runs its one state; a
    /// choice of no state's kind (a list) stays unresolved.
    /// </summary>
    private static SettingState? StateFor(Setting setting, ChoiceValue value) => value switch
    {
        _ when setting.Control == ControlKind.Action => setting.States.FirstOrDefault(),
        ChoiceValue.Toggle or ChoiceValue.CheckBox or ChoiceValue.Option => SelectionSet.ChosenState(setting, value),
        _ => null,
    };

    /// <summary>
    /// A keyed choice carries the value itself: an option read from the system does what its
    /// source's provider says (a power plan is made active), a slideshow gets its folder and
    /// registry targets get the key written.
    /// </summary>
    private static IReadOnlyList<ApplyOp>? KeyedOps(Setting setting, ChoiceValue.Keyed keyed, IOptionProviderRegistry optionProviders)
    {
        if (setting.Options is { } options)
            return [new EffectOp(optionProviders.For(options.Source).EffectFor(setting, new DynamicOption(keyed.Label, keyed.Key)))];
        var ops = setting.Targets.SelectMany<SettingTarget, ApplyOp>(target => target switch
        {
            DesktopSlideshowTarget slideshow => [new SlideshowSetOp(slideshow, keyed.Key)],
            RegTarget reg => reg.Paths.Select(path => RegistryOp(reg, path, keyed.Key)),
            _ => [],
        }).ToList();
        return ops.Count > 0 ? ops : null;
    }

    /// <summary>
    /// The state's registry values, then its effects, then the states it gives the settings it
    /// controls.
    /// </summary>
    private static void AddStateOps(List<ApplyOp> ops, Setting setting, SettingState state,
        IReadOnlyList<Setting> catalog, WinBuild build)
    {
        foreach (var (key, value) in state.Set)
            foreach (var target in setting.Targets.OfType<RegTarget>().Where(t => t.Key == key))
                ops.AddRange(target.Paths.Select(path => RegistryOp(target, path, value.WritePayload)));

        // Answer-file commands belong to the answer file, not to a running system.
        ops.AddRange(state.Effects
            .Where(e => e is not (AutounattendCommand or AutounattendFirstLogonCommand) && Offered(e.AppliesTo, build))
            .Select(e => new EffectOp(e)));

        foreach (var (childId, label) in state.Controls ?? [])
            if (catalog.FirstOrDefault(s => s.Id == childId) is { } child
                && child.States.FirstOrDefault(s => s.Label == label) is { } childState
                && Offered(child.Availability.Builds, build))
                AddStateOps(ops, child, childState, catalog, build);
    }

    /// <summary>
    /// The PowerShell that performs one op during setup, and whether it belongs to the user's side
    /// (HKEY_CURRENT_USER, a user script) rather than to SYSTEM's. Null for an op that edits a value
    /// already on the machine (bits, bytes, flags, list items, composites, subkeys) or needs a
    /// running desktop.
    /// </summary>
    public static (string Script, bool User)? ScriptFor(ApplyOp op)
    {
        switch (op)
        {
            case RegistryWriteOp o:
                var (key, sub, user) = Hive(o.Path);
                return ($"{key}.CreateSubKey({sub}).SetValue({Quote(o.Target.ValueName!)}, {Literal(o.Value, o.Target.Kind)}, '{o.Target.Kind}')", user);
            case RegistryDeleteOp o:
                (key, sub, user) = Hive(o.Path);
                return (o.Target.ValueName is null
                    ? $"{key}.DeleteSubKeyTree({sub}, $false)"
                    : $"if ($key = {key}.OpenSubKey({sub}, $true)) {{ $key.DeleteValue({Quote(o.Target.ValueName)}, $false) }}", user);
            case RegistryEnsureKeyOp o:
                (key, sub, user) = Hive(o.Path);
                return ($"$null = {key}.CreateSubKey({sub})", user);
            // reg.exe reads a .reg file as UTF-16. The here-string keeps the content as it is.
            case EffectOp { Effect: RegContentEffect reg }:
                return ($"Set-Content -LiteralPath \"$env:TEMP\\Jaltanix.reg\" -Encoding Unicode -Value @'\n{reg.Content.Trim('\r', '\n')}\n'@\n"
                    + "reg.exe import \"$env:TEMP\\Jaltanix.reg\"",
                    reg.Content.Contains("HKEY_CURRENT_USER", StringComparison.OrdinalIgnoreCase));
            case EffectOp { Effect: ScriptEffect script }:
                return ($"& {{\n{script.Script.Trim('\r', '\n')}\n}}", script.Run == RunContext.User);
            case EffectOp { Effect: PowerPlanEffect plan }:
                return ($"powercfg.exe /setactive {Quote(plan.Guid)}", false);
            default:
                return null;
        }
    }

    /// <summary>The .NET registry root a path starts in, the quoted rest, and whether it is the user's.</summary>
    private static (string Key, string Sub, bool User) Hive(string path)
    {
        var split = path.IndexOf('\\');
        var root = (split < 0 ? path : path[..split]).ToUpperInvariant() switch
        {
            "HKEY_CURRENT_USER" or "HKCU" => "CurrentUser",
            "HKEY_CLASSES_ROOT" or "HKCR" => "ClassesRoot",
            "HKEY_USERS" or "HKU" => "Users",
            _ => "LocalMachine",
        };
        return ($"[Microsoft.Win32.Registry]::{root}", Quote(split < 0 ? "" : path[(split + 1)..]), root == "CurrentUser");
    }

    private static string Literal(object value, Microsoft.Win32.RegistryValueKind kind) => value switch
    {
        string text => Quote(text),
        string[] texts => $"[string[]]@({string.Join(", ", texts.Select(Quote))})",
        byte[] bytes => $"[byte[]]@({string.Join(", ", bytes)})",
        _ when kind == Microsoft.Win32.RegistryValueKind.QWord => $"[long]{Convert.ToInt64(value)}",
        // A DWORD above int.MaxValue is stored as its two's-complement int, as .NET expects.
        _ => $"[int]{unchecked((int)Convert.ToInt64(value))}",
    };

    /// <summary>A single-quoted PowerShell string; PowerShell also ends such a string at typographic quotes.</summary>
    internal static string Quote(string text) => $"'{Regex.Replace(text, "['\u2018\u2019\u201A\u201B]", "$0$0")}'";

    private static bool Offered(IReadOnlyList<BuildRange> builds, WinBuild build) =>
        builds.Count == 0 || builds.Any(range => range.Contains(build));

    /// <summary>
    /// One op for one path, by the target's shape. A null payload deletes the value, except for a
    /// composite entry, which is dropped from its list. A path ending in \* stands for every direct
    /// subkey of its parent.
    /// </summary>
    private static ApplyOp RegistryOp(RegTarget target, string path, object? payload)
    {
        if (path.EndsWith(@"\*", StringComparison.Ordinal))
            return payload is null
                ? new RegistryPerSubkeyDeleteOp(target, path[..^2])
                : new RegistryPerSubkeyWriteOp(target, path[..^2], payload);
        if (target.CompositeStringKey is { } compositeKey)
            return new RegistryCompositeSetOp(target, path, compositeKey, payload?.ToString() ?? "");
        if (payload is null) return new RegistryDeleteOp(target, path);
        if (target.ValueName is null) return new RegistryEnsureKeyOp(target, path);
        if (target.ListItem is { } item)
            return new RegistryListItemSetOp(target, path, target.ListPrefix!, item, payload is true);
        if (target.StringFlagMask is { } flagMask)
            return new RegistryStringFlagSetOp(target, path, flagMask, 0, payload is true);
        if (target.BitMask is { } bitMask && target.ByteIndex is { } bitIndex)
            return new RegistryBitSetOp(target, path, bitIndex, bitMask, payload is true);
        if (target.ByteOnly && target.ByteIndex is { } byteIndex)
            return new RegistryByteSetOp(target, path, byteIndex, Convert.ToByte(payload));
        return new RegistryWriteOp(target, path, payload);
    }
}
