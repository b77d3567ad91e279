using System.Text.RegularExpressions;
using Jaltanix.Core.Features.SoftwareApps.Models;

namespace Jaltanix.Core.Features.SoftwareApps.Utilities;

/// <summary>The BloatRemoval script: PowerShell arrays of what it removes ($packages = @('A', 'B')), and the removal.</summary>
public static class BloatRemovalScriptGenerator
{
    private static readonly Regex Item = new(@"'(?<item>(?:[^']|'')*)'|""(?<item>[^""]*)""", RegexOptions.CultureInvariant);

    /// <summary>The quoted entries of the named array; none when the script lacks it.</summary>
    public static IReadOnlyList<string> ExtractArrayFromScript(string script, string arrayName)
    {
        var array = Regex.Match(script, @"\$" + Regex.Escape(arrayName) + @"\s*=\s*@\((?<body>[^)]*)\)",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        return array.Success
            ? [.. Item.Matches(array.Groups["body"].Value).Select(m => m.Groups["item"].Value.Replace("''", "'"))]
            : [];
    }

    /// <summary>
    /// The BloatRemoval script for these items: their names in the three arrays
    /// (<see cref="ScriptMigrationService.BloatArrays"/>), each removed for every user, then the
    /// Copilot removal when the packages include it. It exits with 1 when anything stayed.
    /// </summary>
    public static string GenerateScript(IEnumerable<ItemDefinition> items)
    {
        var list = items.ToList();
        string[] packages = [.. list.SelectMany(item => item.AppxPackageName ?? [])];
        // The Copilot part runs in a child scope, so its own return ends only that part.
        var copilot = CopilotRemovalScript.Includes(packages)
            ? "try { & {\n" + CopilotRemovalScript.GetScript() + "\n} } catch { Write-Warning \"Copilot: $_\"; $failed = $true }\n"
            : string.Empty;
        return ArrayLine("packages", packages) + ArrayLine("capabilities", list.Select(item => item.CapabilityName))
            + ArrayLine("optionalFeatures", list.Select(item => item.OptionalFeatureName)) + RemovalBody + copilot
            + "if ($failed) { exit 1 }\n";
    }

    /// <summary>One array line, names single-quoted with quotes doubled, as ExtractArrayFromScript reads them.</summary>
    private static string ArrayLine(string name, IEnumerable<string?> values) =>
        $"${name} = @({string.Join(", ", values.Where(v => !string.IsNullOrEmpty(v)).Distinct(StringComparer.OrdinalIgnoreCase).Select(v => "'" + v!.Replace("'", "''") + "'"))})\n";

    // OfficeHub is left to the Copilot removal, which takes only the OfficeHub packages that wrap Copilot.
    private const string RemovalBody = """
        $failed = $false
        foreach ($name in $packages -ne 'Microsoft.MicrosoftOfficeHub') {
            try {
                Get-AppxPackage -AllUsers -Name $name | Remove-AppxPackage -AllUsers -ErrorAction Stop
                Get-AppxProvisionedPackage -Online | Where-Object DisplayName -eq $name | Remove-AppxProvisionedPackage -Online -AllUsers -ErrorAction Stop | Out-Null
            } catch { Write-Warning "${name}: $_"; $failed = $true }
        }
        foreach ($name in $capabilities) {
            try {
                Get-WindowsCapability -Online | Where-Object { $_.Name -like "$name*" -and $_.State -eq 'Installed' } | Remove-WindowsCapability -Online -ErrorAction Stop | Out-Null
            } catch { Write-Warning "${name}: $_"; $failed = $true }
        }
        foreach ($name in $optionalFeatures) {
            try {
                Disable-WindowsOptionalFeature -Online -FeatureName $name -NoRestart -ErrorAction Stop | Out-Null
            } catch { Write-Warning "${name}: $_"; $failed = $true }
        }

        """;
}
