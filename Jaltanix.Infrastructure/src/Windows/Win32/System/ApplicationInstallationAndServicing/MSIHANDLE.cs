/*
 * Wraps a 32-bit MSI handle value.
 */
namespace Windows.Win32.System.ApplicationInstallationAndServicing;

/// <summary>MSI handles are 32-bit on every architecture.</summary>
internal readonly partial struct MSIHANDLE(uint value)
{
    internal readonly uint Value = value;

    public static implicit operator uint(MSIHANDLE value) => value.Value;
    public static explicit operator MSIHANDLE(uint value) => new(value);
    /// <summary>
    /// MsiCloseHandleSafeHandle converts its stored nint back through this cast, which keeps only
    /// the low 32 bits.
    /// </summary>
    public static explicit operator MSIHANDLE(nint value) => new((uint)value);
}
