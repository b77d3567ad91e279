using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

// Fixed WCHAR arrays inside native structs. CharSet.Unicode keeps the element two bytes wide
// when the runtime marshals the containing struct (as the COM call GetDesc1 does); without it
// each char would be marshalled as one ANSI byte.

[InlineArray(128)]
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct __char_128
{
    private char _0;

    /// <summary>The text up to the first null.</summary>
    public override readonly string ToString()
    {
        ReadOnlySpan<char> text = this;
        int end = text.IndexOf('\0');
        return (end < 0 ? text : text[..end]).ToString();
    }
}

[InlineArray(256)]
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct __char_256
{
    private char _0;

    /// <summary>The text up to the first null.</summary>
    public override readonly string ToString()
    {
        ReadOnlySpan<char> text = this;
        int end = text.IndexOf('\0');
        return (end < 0 ? text : text[..end]).ToString();
    }
}

[InlineArray(64)]
[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
internal struct __char_64
{
    private char _0;
}
