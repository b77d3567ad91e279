/*
 * Wraps a 32-bit COM status code and a packed GDI color. Only the sign bit decides success:
 * S_FALSE (1) succeeds, and any negative code fails.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

internal readonly partial struct HRESULT(int value)
{
    internal readonly int Value = value;

    internal bool Succeeded => Value >= 0;
    internal bool Failed => Value < 0;

    /// <summary>Throws the exception the runtime maps a failure code to; returns itself otherwise.</summary>
    internal HRESULT ThrowOnFailure()
    {
        // Marshal.ThrowExceptionForHR does nothing for a nonnegative code, so success codes pass
        // through unchanged.
        Marshal.ThrowExceptionForHR(Value);
        return this;
    }

    public static implicit operator int(HRESULT value) => value.Value;
    public static explicit operator HRESULT(int value) => new(value);
}

/// <summary>0x00BBGGRR.</summary>
internal readonly partial struct COLORREF(uint value)
{
    /// <summary>
    /// Red is the low byte: red 0x12, green 0x34 and blue 0x56 pack to 0x00563412.
    /// </summary>
    internal readonly uint Value = value;

    public static implicit operator uint(COLORREF value) => value.Value;
    public static explicit operator COLORREF(uint value) => new(value);
}
