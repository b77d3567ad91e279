/*
 * Wraps a module instance handle; it widens to nint but needs an explicit cast back.
 */
namespace Windows.Win32.Foundation;

internal readonly partial struct HINSTANCE(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HINSTANCE value) => value.Value;
    public static explicit operator HINSTANCE(nint value) => new(value);
}
