using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

/// <summary>
/// The answer file's user scripts: user-entered PowerShell, scripts, and registry blocks, in row
/// order per node type -- the card's Type selector maps to an extension (<c>.ps1</c> / PowerShell,
/// <c>.cmd</c> / Batch, <c>.bat</c> / Batch, <c>.reg</c> / Registry), and the ordinal prefix
/// (<c>&lt;RunContext&gt;-1</c>, <c>-2</c>, ...) keeps each node's rows in order.
/// </summary>
internal static class UserScriptFiles
{
    internal static readonly string[] Extensions = [".ps1", ".cmd", ".bat", ".reg"];

    public static IReadOnlyList<UserScriptFile> From(SelectionSet set)
    {
        List<UserScriptFile> files = [];
        // Files follow catalog order, then each setting's target order.
        files.AddRange(
            from setting in SettingCatalog.All
            from target in setting.Targets.OfType<AutounattendScript>()
            from file in FilesFor(set, setting.Id, target.Run)
            select file);
        return files;
    }

    private static IEnumerable<UserScriptFile> FilesFor(SelectionSet set, string settingId, RunContext run)
    {
        // A setting with no list value produces no files.
        if (set.Value(settingId) is not ChoiceValue.List rows)
            yield break;

        var number = 0;
        foreach (var row in rows.Rows)
        {
            // Trimming first means whitespace-only rows are skipped too.
            var script = row.Values.GetValueOrDefault("script", string.Empty).Trim();
            if (script.Length == 0)
                continue;
            // A missing, unparsable or out-of-range type position falls back to index 0, so the
            // row still becomes a .ps1 file.
            var type = int.TryParse(row.Values.GetValueOrDefault("type"), out var typePosition)
                && typePosition is >= 0 && typePosition < Extensions.Length
                ? typePosition
                : 0;   // PowerShell
            // The number counts only kept rows, so skipped blanks leave no gaps: rows "a", "", "b"
            // give -1 and -2.
            yield return new UserScriptFile(run, $"{run}-{++number}{Extensions[type]}", script);
        }
    }
}
