/*
 * Holds an icon handle wrapper with a null test and the ICONINFO struct that GetIconInfo fills.
 * The struct's two bitmap handles become the caller's to delete.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
using Windows.Win32.Foundation;
using Windows.Win32.Graphics.Gdi;

namespace Windows.Win32.UI.WindowsAndMessaging;

internal readonly partial struct HICON(nint value)
{
    internal readonly nint Value = value;

    /// <summary>
    /// Only the value zero counts as null.
    /// </summary>
    internal bool IsNull => Value == 0;

    public static implicit operator nint(HICON value) => value.Value;
    public static explicit operator HICON(nint value) => new(value);
}

/// <summary>winuser.h ICONINFO. GetIconInfo hands over both bitmaps; the caller deletes them.</summary>
internal partial struct ICONINFO
{
    /// <summary>
    /// Nonzero for an icon and zero for a cursor, whose hotspot fields then apply.
    /// </summary>
    internal BOOL fIcon;
    internal uint xHotspot;
    internal uint yHotspot;
    internal HBITMAP hbmMask;
    internal HBITMAP hbmColor;
}
