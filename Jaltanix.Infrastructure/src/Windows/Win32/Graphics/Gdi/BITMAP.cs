/*
 * Wraps GDI handles and mirrors the bitmap structures used to read an icon's pixels and to build
 * new bitmaps. HBITMAP also converts implicitly to HGDIOBJ, so a bitmap handle can go straight to
 * GetObject or DeleteObject. The reverse needs a cast. BITMAP, BITMAPINFOHEADER and BITMAPINFO
 * follow wingdi.h field by field. Their order and widths must not change, because native code
 * reads and writes them by position.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.Graphics.Gdi;

internal readonly partial struct HDC(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HDC value) => value.Value;
    public static explicit operator HDC(nint value) => new(value);
}

internal readonly partial struct HGDIOBJ(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HGDIOBJ value) => value.Value;
    public static explicit operator HGDIOBJ(nint value) => new(value);
}

internal readonly partial struct HBITMAP(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HBITMAP value) => value.Value;
    public static explicit operator HBITMAP(nint value) => new(value);
    public static implicit operator HGDIOBJ(HBITMAP value) => new(value.Value);
}

/// <summary>wingdi.h BITMAP, which GetObject fills for a bitmap handle.</summary>
internal unsafe partial struct BITMAP
{
    internal int bmType;
    internal int bmWidth;
    internal int bmHeight;
    /// <summary>
    /// Rounded up to an even byte count: a 15-pixel, 24-bit row needs 45 bytes and is stored as 46.
    /// </summary>
    internal int bmWidthBytes;
    internal ushort bmPlanes;
    internal ushort bmBitsPixel;
    /// <summary>
    /// Null unless the bitmap is a DIB section.
    /// </summary>
    internal void* bmBits;
}

/// <summary>wingdi.h BITMAPINFOHEADER; a negative biHeight means rows top to bottom.</summary>
internal partial struct BITMAPINFOHEADER
{
    /// <summary>
    /// Must be set to the header's own size, 40 bytes, before GetDIBits reads the structure.
    /// </summary>
    internal uint biSize;
    internal int biWidth;
    /// <summary>
    /// A value of 32 stores the bottom row first. A value of -32 gives the same 32 rows with row 0
    /// at the top.
    /// </summary>
    internal int biHeight;
    internal ushort biPlanes;
    internal ushort biBitCount;
    internal uint biCompression;
    internal uint biSizeImage;
    internal int biXPelsPerMeter;
    internal int biYPelsPerMeter;
    internal uint biClrUsed;
    internal uint biClrImportant;
}

/// <summary>wingdi.h BITMAPINFO with its one-entry color table; 32-bit BI_RGB rows use no table.</summary>
internal partial struct BITMAPINFO
{
    internal BITMAPINFOHEADER bmiHeader;
    internal RGBQUAD bmiColors;
}

internal partial struct RGBQUAD
{
    internal byte rgbBlue;
    internal byte rgbGreen;
    internal byte rgbRed;
    internal byte rgbReserved;
}

internal enum DIB_USAGE : uint
{
    /// <summary>
    /// The color entries are literal RGB values, not palette indices.
    /// </summary>
    DIB_RGB_COLORS = 0,
}
