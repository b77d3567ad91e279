namespace Jaltanix.Core.Features.SoftwareApps.Utilities;

/// <summary>Compares the version strings package managers report ("124.0.2478.80", "1.2.3-beta").</summary>
public static class PackageVersion
{
    /// <summary>
    /// Dot-separated parts compare by their leading number, then by what follows it, where a bare
    /// number is newer than one with a suffix ("3" after "3-beta"). A missing part counts as 0, so
    /// "1.2" equals "1.2.0". A known version is newer than an unknown (null or blank) one.
    /// </summary>
    public static int Compare(string? left, string? right)
    {
        if (string.IsNullOrWhiteSpace(left) || string.IsNullOrWhiteSpace(right))
            return (string.IsNullOrWhiteSpace(left) ? 0 : 1) - (string.IsNullOrWhiteSpace(right) ? 0 : 1);

        var a = left.Trim().Split('.');
        var b = right.Trim().Split('.');
        for (var i = 0; i < Math.Max(a.Length, b.Length); i++)
        {
            var (x, xSuffix) = Split(i < a.Length ? a[i] : "0");
            var (y, ySuffix) = Split(i < b.Length ? b[i] : "0");
            if (x != y)
                return x.CompareTo(y);
            if (!xSuffix.Equals(ySuffix, StringComparison.OrdinalIgnoreCase))
                return xSuffix.Length == 0 ? 1 : ySuffix.Length == 0 ? -1
                    : Math.Sign(string.Compare(xSuffix, ySuffix, StringComparison.OrdinalIgnoreCase));
        }
        return 0;
    }

    /// <summary>Whether the available version is newer than the installed one.</summary>
    public static bool IsUpdate(string available, string? installed) => Compare(available, installed) > 0;

    private static (long Number, string Suffix) Split(string part)
    {
        var digits = part.TakeWhile(char.IsAsciiDigit).Count();
        return (long.TryParse(part.AsSpan(0, Math.Min(digits, 18)), out var number) ? number : 0, part[digits..]);
    }
}
