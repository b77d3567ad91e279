/*
 * Maps number keys 1–6 to left-nav page tags by their position in Tags.
 */
using Windows.System;

namespace Jaltanix.UI.Helpers;

/// <summary>Number keys move between left nav items.</summary>
internal static class NavAccelerators
{
    public static readonly IReadOnlyList<string> Tags = ["SoftwareApps", "Optimize", "Customize", "Autounattend", "WimUtil", "Settings"];

    public static string? TagFor(VirtualKey key)
    {
        // Number1 gives index 0. Any key outside Number1–Number6 returns null.
        int index = key - VirtualKey.Number1;
        return index >= 0 && index < Tags.Count ? Tags[index] : null;
    }
}
