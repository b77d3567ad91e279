/*
 * A typed menu handle that turns back into nint implicitly, with the bit flags for menu items and
 * popup tracking.
 */
namespace Windows.Win32.UI.WindowsAndMessaging;

internal readonly partial struct HMENU(nint value)
{
    internal readonly nint Value = value;

    public static implicit operator nint(HMENU value) => value.Value;
    public static explicit operator HMENU(nint value) => new(value);
}

[Flags]
internal enum MENU_ITEM_FLAGS : uint
{
    /// <summary>
    /// MF_STRING is 0, so it is the kind an item gets when no other flag is set.
    /// </summary>
    MF_STRING = 0x00000000,
    MF_GRAYED = 0x00000001,
    MF_CHECKED = 0x00000008,
    MF_POPUP = 0x00000010,
    MF_SEPARATOR = 0x00000800,
}

[Flags]
internal enum TRACK_POPUP_MENU_FLAGS : uint
{
    TPM_RIGHTBUTTON = 0x00000002,
    TPM_RETURNCMD = 0x00000100,
}
