/*
 * Wrap the pointer-sized message parameters and the window-procedure result. Unlike the handle
 * wrappers, they convert both ways implicitly, so raw numbers pass straight through.
 */
namespace Windows.Win32.Foundation;

internal readonly partial struct WPARAM(nuint value)
{
    /// <summary>
    /// Unsigned nuint, while LPARAM and LRESULT are signed nint.
    /// </summary>
    internal readonly nuint Value = value;

    public static implicit operator nuint(WPARAM value) => value.Value;
    public static implicit operator WPARAM(nuint value) => new(value);
}

internal readonly partial struct LPARAM(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(LPARAM value) => value.Value;
    public static implicit operator LPARAM(nint value) => new(value);
}

internal readonly partial struct LRESULT(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(LRESULT value) => value.Value;
    public static implicit operator LRESULT(nint value) => new(value);
}
