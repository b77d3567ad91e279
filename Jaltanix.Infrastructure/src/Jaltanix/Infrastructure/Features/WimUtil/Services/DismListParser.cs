/*
 * Turns dism.exe text output into lists of names. ValuesIn keeps the trimmed text after each
 * line's first colon, so a line with no colon or an empty value is dropped and a trailing '\r' is
 * trimmed away. InstalledCapabilities walks those values and pairs each name with the state right
 * after it, while EnabledFeatures reads field names itself to pair each Feature Name with its
 * State. IsPackageOf stands apart: "Foo_a_b_c_d" matches name "Foo" because three underscores
 * follow the prefix.
 */
using System.Linq;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Reads the field values out of dism.exe's `Key : Value` output.</summary>
internal static class DismListParser
{
    /// <summary>Every non-empty value, in output order.</summary>
    public static System.Collections.Generic.List<string> ValuesIn(string output)
        => [.. output.Split('\n')
            .Select(line => line.IndexOf(':') is var colon and >= 0 ? line[(colon + 1)..].Trim() : string.Empty)
            .Where(value => value.Length > 0)];

    /// <summary>A full name like "Name_<store>_<token>_<version>_<arch>_<neutral>_<hash>".</summary>
    public static bool IsPackageOf(string fullName, string name)
        => fullName.StartsWith(name + "_", System.StringComparison.OrdinalIgnoreCase)
           && fullName[(name.Length + 1)..].Count(c => c == '_') >= 3;

    /// <summary>Every Installed package or capability in /Get-Packages or /Get-Capabilities.</summary>
    public static System.Collections.Generic.List<string> InstalledCapabilities(string output)
    {
        var installed = new System.Collections.Generic.List<string>();
        string? pending = null;
        foreach (var value in ValuesIn(output))
        {
            // A value holding "~~" is taken as an identity and waits for the next value to give
            // its state.
            if (value.Contains("~~", System.StringComparison.Ordinal))
            {
                pending = value;
            }
            else
            {
                if (pending is not null && value.Equals("Installed", System.StringComparison.OrdinalIgnoreCase))
                {
                    installed.Add(pending);
                }
                // Any other value clears the pending identity, so only a state directly after the
                // name counts; an identity followed by "Staged" is dropped.
                pending = null;
            }
        }

        return installed;
    }

    /// <summary>Every optional feature whose state in /Get-Features output is enabled.</summary>
    public static System.Collections.Generic.HashSet<string> EnabledFeatures(string output)
    {
        // The set ignores case, so a feature name repeated in a different case is stored once.
        var enabled = new System.Collections.Generic.HashSet<string>(System.StringComparer.OrdinalIgnoreCase);
        string? pending = null;
        foreach (var rawLine in output.Split('\n'))
        {
            var colon = rawLine.IndexOf(':');
            // Lines without a colon, such as headers and blank lines, carry no field and are
            // skipped.
            if (colon < 0)
            {
                continue;
            }

            var field = rawLine[..colon].Trim();
            var value = rawLine[(colon + 1)..].Trim();
            if (field.Equals("Feature Name", System.StringComparison.OrdinalIgnoreCase))
            {
                pending = value;
            }
            else if (pending is not null && field.Equals("State", System.StringComparison.OrdinalIgnoreCase))
            {
                // The prefix test counts any state beginning with "Enable", while "Disabled" does
                // not match.
                if (value.StartsWith("Enable", System.StringComparison.OrdinalIgnoreCase))
                {
                    enabled.Add(pending);
                }

                // Cleared after the first State, so a later State line with no new Feature Name
                // before it is ignored.
                pending = null;
            }
        }

        return enabled;
    }
}
