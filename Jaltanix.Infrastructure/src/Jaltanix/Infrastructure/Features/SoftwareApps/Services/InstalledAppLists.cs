using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>Reads the lists winget and Chocolatey print.</summary>
internal static class InstalledAppLists
{
    private const string ProgramIdPrefix = @"ARP\";
    private const string PackageIdPrefix = @"MSIX\";

    /// <summary>
    /// winget list's table: a header, a line of dashes, then a row per package with its cells at
    /// the header's column positions: Name, Id, Version, then Available (only when some package
    /// has an update) and Source (only when some package came from one). A row without a source
    /// names the Uninstall key or package it saw in its id; a row from a source is tied to the
    /// programs and packages of the same name, which is how winget shows them.
    /// </summary>
    internal static List<WinGetInstalledPackage> ParseWinGetList(
        string output, IReadOnlyList<UninstallEntry> programs, IReadOnlyList<StorePackage> packages)
    {
        // A progress spinner is redrawn after a \r, so only the text after the last one counts.
        var lines = output.Split('\n').Select(line => line.TrimEnd('\r')).Select(line => line[(line.LastIndexOf('\r') + 1)..]).ToList();
        var rule = lines.FindIndex(line => line.Length > 0 && line.All(c => c == '-'));
        if (rule < 1)
            return [];

        var header = lines[rule - 1];
        var starts = Enumerable.Range(0, header.Length).Where(i => header[i] != ' ' && (i == 0 || header[i - 1] == ' ')).ToList();
        if (starts.Count < 3)
            return [];
        int? available = starts.Count >= 5 ? 3 : null, source = starts.Count >= 4 ? starts.Count - 1 : null;

        var rows = new List<WinGetInstalledPackage>();
        foreach (var line in lines.Skip(rule + 1).Where(line => line.Length > starts[1]))
        {
            string? Cell(int? column) => column is { } c && starts[c] < line.Length
                ? line[starts[c]..(c + 1 < starts.Count ? Math.Min(starts[c + 1], line.Length) : line.Length)].Trim() is { Length: > 0 } text ? text : null
                : null;

            var (name, id) = (Cell(0) ?? string.Empty, Cell(1));
            if (id is null)
                continue;
            var from = Cell(source);
            rows.Add(new WinGetInstalledPackage(id, name, Cell(2), from, Cell(available))
            {
                ProductCodes = id.StartsWith(ProgramIdPrefix, StringComparison.OrdinalIgnoreCase) ? [id[(id.LastIndexOf('\\') + 1)..]]
                    : from is null ? []
                    : [.. programs.Where(p => p.DisplayName == name).Select(p => p.KeyName)],
                PackageFamilyNames = id.StartsWith(PackageIdPrefix, StringComparison.OrdinalIgnoreCase) ? [FamilyName(id[PackageIdPrefix.Length..])]
                    : from is null ? []
                    : [.. packages.Where(p => p.DisplayName == name).Select(p => p.FamilyName)],
            });
        }
        return rows;
    }

    /// <summary>A full name is Name_Version_Architecture_ResourceId_PublisherId; its family is Name_PublisherId.</summary>
    private static string FamilyName(string fullName) =>
        fullName.Split('_') is { Length: > 1 } parts ? parts[0] + "_" + parts[^1] : fullName;

    /// <summary>
    /// Chocolatey's -r output, one "id|value|…" line per package, by id: the installed version of
    /// "list -r" (column 1), or the available one of "outdated -r" (column 2). Null output gives none.
    /// </summary>
    internal static Dictionary<string, string> ParseChoco(string? output, int column = 1) =>
        (output ?? string.Empty).Split('\n')
            .Select(line => line.Trim().Split('|'))
            .Where(cells => cells.Length > column && cells[0].Length > 0)
            .DistinctBy(cells => cells[0], StringComparer.OrdinalIgnoreCase)
            .ToDictionary(cells => cells[0], cells => cells[column], StringComparer.OrdinalIgnoreCase);
}
