using System.Linq;

namespace Jaltanix.Core.Features.SoftwareApps.Models;

/// <summary>
/// Shapes prefixed package-id strings — <c>winget-Id</c>, <c>choco-Id</c>,
/// <c>msstore-Id</c> — that act as queue row ids when a package is picked from
/// live search results.
/// </summary>
public static class PackageSearchItem
{
    /// <summary>True when <paramref name="id"/> carries one of the manager prefixes.</summary>
    public static bool Is(string id) =>
        WinGetPackageItem.Is(id) || ChocoPackageItem.Is(id) || MsStorePackageItem.Is(id);

    /// <summary>
    /// Builds the queue <see cref="ItemDefinition"/> for a manager-prefixed row id,
    /// or returns <c>null</c> when the id is not one of our search ids.
    /// </summary>
    public static ItemDefinition? FromId(string id) =>
        WinGetPackageItem.FromId(id) ?? ChocoPackageItem.FromId(id) ?? MsStorePackageItem.FromId(id);

    /// <summary>
    /// Strips <paramref name="prefix"/> from <paramref name="id"/> and returns the
    /// remainder when it is a real package id — starting with a letter or digit and
    /// built only from package-id characters. Returns <c>null</c> otherwise.
    /// </summary>
    internal static string? PackageIdIn(string id, string prefix)
    {
        // Ordinal matching is case-sensitive, so "WinGet-Git.Git" does not match "winget-".
        if (!id.StartsWith(prefix, System.StringComparison.Ordinal))
        {
            return null;
        }

        // For example, "winget-Git.Git" with prefix "winget-" leaves "Git.Git".
        var packageId = id[prefix.Length..];
        // A bare prefix, a leading '.', '-', '_' or '+', or any character outside letters, digits
        // and ". - _ +" gives null.
        return packageId.Length > 0
               && char.IsAsciiLetterOrDigit(packageId[0])
               && packageId.All(static c => char.IsAsciiLetterOrDigit(c) || c is '.' or '-' or '_' or '+')
            ? packageId
            : null;
    }
}
