/*
 * Sequential interop layouts for a locally unique identifier, split into low and high parts, and
 * for a screen point.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.Foundation;

internal partial struct LUID
{
    internal uint LowPart;
    internal int HighPart;
}

internal partial struct POINT
{
    internal int x;
    internal int y;
}
