using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation;

/// <summary>Pointer to a constant null-terminated UTF-16 string.</summary>
internal readonly unsafe partial struct PCWSTR(char* value)
{
    internal readonly char* Value = value;

    /// <summary>Characters before the first null; 0 for a null pointer.</summary>
    internal int Length => MemoryMarshal.CreateReadOnlySpanFromNullTerminated(Value).Length;

    public static implicit operator PCWSTR(char* value) => new(value);
    public static explicit operator char*(PCWSTR value) => value.Value;
    public static implicit operator PCWSTR(PWSTR value) => new(value.Value);

    public override string? ToString() => Value is null ? null : new string(Value);
}

/// <summary>Pointer to a writable null-terminated UTF-16 string.</summary>
internal readonly unsafe partial struct PWSTR(char* value)
{
    internal readonly char* Value = value;

    /// <summary>Characters before the first null; 0 for a null pointer.</summary>
    internal int Length => MemoryMarshal.CreateReadOnlySpanFromNullTerminated(Value).Length;

    public static implicit operator PWSTR(char* value) => new(value);
    public static explicit operator char*(PWSTR value) => value.Value;

    public override string? ToString() => Value is null ? null : new string(Value);
}

/// <summary>
/// A COM string: the pointer is to the first character, and the 4 bytes before it hold the
/// length in bytes (not characters), so embedded nulls are allowed.
/// </summary>
internal readonly unsafe partial struct BSTR(char* value)
{
    internal readonly char* Value = value;

    internal int Length => Value is null ? 0 : *((int*)Value - 1) / sizeof(char);

    public static implicit operator BSTR(char* value) => new(value);
    public static explicit operator BSTR(nint value) => new((char*)value);
    public static implicit operator nint(BSTR value) => (nint)value.Value;

    public override string? ToString() => Value is null ? null : new string(Value, 0, Length);
}
