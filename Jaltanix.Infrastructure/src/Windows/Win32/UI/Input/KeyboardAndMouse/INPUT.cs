/*
 * Declares the event structs for SendInput. Each INPUT carries one tagged mouse, keyboard or
 * hardware event.
 */
using System.Runtime.InteropServices;

namespace Windows.Win32.UI.Input.KeyboardAndMouse;

/// <summary>winuser.h INPUT: type selects the union member (40 bytes on 64-bit, 28 on 32-bit).</summary>
internal partial struct INPUT
{
    internal INPUT_TYPE type;
    internal _Anonymous_e__Union Anonymous;

    [StructLayout(LayoutKind.Explicit)]
    internal partial struct _Anonymous_e__Union
    {
        [FieldOffset(0)] internal MOUSEINPUT mi;
        [FieldOffset(0)] internal KEYBDINPUT ki;
        [FieldOffset(0)] internal HARDWAREINPUT hi;
    }
}

internal partial struct MOUSEINPUT
{
    internal int dx;
    internal int dy;
    internal uint mouseData;
    internal uint dwFlags;
    internal uint time;
    /// <summary>
    /// On 64-bit, the five 4-byte fields take 20 bytes, padding brings them to 24, and this 8-byte
    /// field makes 32. After type and 4 bytes of padding, INPUT totals 40. On 32-bit the same sum
    /// is 24 + 4 = 28.
    /// </summary>
    internal nuint dwExtraInfo;
}

internal partial struct KEYBDINPUT
{
    internal ushort wVk;
    internal ushort wScan;
    internal KEYBD_EVENT_FLAGS dwFlags;
    internal uint time;
    internal nuint dwExtraInfo;
}

internal partial struct HARDWAREINPUT
{
    internal uint uMsg;
    internal ushort wParamL;
    internal ushort wParamH;
}

internal enum INPUT_TYPE : uint
{
    INPUT_MOUSE = 0,
    INPUT_KEYBOARD = 1,
    INPUT_HARDWARE = 2,
}

[Flags]
internal enum KEYBD_EVENT_FLAGS : uint
{
    KEYEVENTF_EXTENDEDKEY = 0x00000001,
    KEYEVENTF_KEYUP = 0x00000002,
    /// <summary>
    /// With this flag, wScan carries a UTF-16 code unit and wVk must be zero.
    /// </summary>
    KEYEVENTF_UNICODE = 0x00000004,
    KEYEVENTF_SCANCODE = 0x00000008,
}
