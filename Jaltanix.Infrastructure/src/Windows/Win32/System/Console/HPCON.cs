/*
 * Typed wrappers for a pseudo-console handle, kept as an nint, and for a COORD of two 16-bit
 * coordinates.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.System.Console;

/// <summary>Pseudo-console handle from CreatePseudoConsole.</summary>
internal readonly partial struct HPCON(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HPCON value) => value.Value;
    /// <summary>
    /// A handle unwraps to nint implicitly, but wrapping an arbitrary nint takes a cast.
    /// </summary>
    public static explicit operator HPCON(nint value) => new(value);
}

internal partial struct COORD
{
    internal short X;
    internal short Y;
}
