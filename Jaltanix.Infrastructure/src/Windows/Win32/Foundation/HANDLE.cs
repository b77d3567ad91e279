/*
 * Wraps raw native handles in separate types, so a window handle cannot stand in for a kernel or
 * local-memory handle. Each widens to nint implicitly but needs an explicit cast to come back.
 */
namespace Windows.Win32.Foundation;

internal readonly partial struct HANDLE(nint value)
{
    internal readonly nint Value = value;

    /// <summary>
    /// default leaves Value at zero, so Null and IsNull agree with each other.
    /// </summary>
    internal static HANDLE Null => default;
    internal bool IsNull => Value == 0;

    public static implicit operator nint(HANDLE value) => value.Value;
    public static explicit operator HANDLE(nint value) => new(value);
}

internal readonly partial struct HLOCAL(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HLOCAL value) => value.Value;
    public static explicit operator HLOCAL(nint value) => new(value);
}

internal readonly partial struct HWND(nint value)
{
    internal readonly nint Value = value;

    /// <summary>
    /// Same zero test as HANDLE; HLOCAL has no Null or IsNull.
    /// </summary>
    internal static HWND Null => default;
    internal bool IsNull => Value == 0;

    public static implicit operator nint(HWND value) => value.Value;
    public static explicit operator HWND(nint value) => new(value);
}
