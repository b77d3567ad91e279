namespace Windows.Win32.Foundation;

/// <summary>The 32-bit Win32 BOOL: any nonzero value is true.</summary>
internal readonly partial struct BOOL(int value)
{
    internal readonly int Value = value;

    internal BOOL(bool value) : this(value ? 1 : 0) { }

    public static implicit operator bool(BOOL value) => value.Value != 0;
    public static implicit operator BOOL(bool value) => new(value);
    public static implicit operator int(BOOL value) => value.Value;
    public static explicit operator BOOL(int value) => new(value);
}

/// <summary>The one-byte BOOLEAN of the native headers.</summary>
internal readonly partial struct BOOLEAN(byte value)
{
    internal readonly byte Value = value;

    public static implicit operator bool(BOOLEAN value) => value.Value != 0;
    public static implicit operator BOOLEAN(bool value) => new(value ? (byte)1 : (byte)0);
}

/// <summary>The 16-bit COM boolean: true is -1 (all bits set), not 1.</summary>
internal readonly partial struct VARIANT_BOOL(short value)
{
    internal readonly short Value = value;

    internal static readonly VARIANT_BOOL VARIANT_TRUE = new(-1);
    internal static readonly VARIANT_BOOL VARIANT_FALSE = new(0);

    public static implicit operator bool(VARIANT_BOOL value) => value.Value != 0;
    public static implicit operator VARIANT_BOOL(bool value) => value ? VARIANT_TRUE : VARIANT_FALSE;
}
