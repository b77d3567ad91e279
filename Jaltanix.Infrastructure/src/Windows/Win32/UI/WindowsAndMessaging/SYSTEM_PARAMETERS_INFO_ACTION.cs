/*
 * Win32 numbers for SystemParametersInfo actions and update flags, the animation buffer, and
 * SendMessageTimeout and ShowWindow values, as the headers define them so they pass to native
 * calls unchanged.
 */
#pragma warning disable CS0649 // Interop structs: native code or other assemblies fill the fields.
namespace Windows.Win32.UI.WindowsAndMessaging;

/// <summary>The SPI_* actions the settings code passes to SystemParametersInfo.</summary>
internal enum SYSTEM_PARAMETERS_INFO_ACTION : uint
{
    SPI_SETDRAGFULLWINDOWS = 0x0025,
    SPI_SETANIMATION = 0x0049,
    SPI_SETFONTSMOOTHING = 0x004B,
    SPI_SETMENUANIMATION = 0x1003,
    SPI_SETCOMBOBOXANIMATION = 0x1005,
    SPI_SETLISTBOXSMOOTHSCROLLING = 0x1007,
    SPI_SETSELECTIONFADE = 0x1015,
    SPI_SETTOOLTIPANIMATION = 0x1017,
    SPI_SETCURSORSHADOW = 0x101B,
    SPI_SETDROPSHADOW = 0x1025,
    SPI_SETCLIENTAREAANIMATION = 0x1043,
    SPI_GETMESSAGEDURATION = 0x2016,
    SPI_SETMESSAGEDURATION = 0x2017,
}

[Flags]
internal enum SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS : uint
{
    /// <summary>
    /// With None a change holds for the session only: it is neither written to the user profile nor
    /// broadcast.
    /// </summary>
    None = 0,
    SPIF_UPDATEINIFILE = 0x00000001,
    SPIF_SENDCHANGE = 0x00000002,
}

/// <summary>SPI_GETANIMATION/SPI_SETANIMATION buffer; cbSize must be 8.</summary>
internal partial struct ANIMATIONINFO
{
    /// <summary>
    /// Two 4-byte fields make the 8 bytes cbSize must hold.
    /// </summary>
    internal uint cbSize;
    internal int iMinAnimate;
}

[Flags]
internal enum SEND_MESSAGE_TIMEOUT_FLAGS : uint
{
    /// <summary>
    /// SMTO_NORMAL is 0, so OR'ing it with the other flags changes nothing.
    /// </summary>
    SMTO_NORMAL = 0x00000000,
    SMTO_BLOCK = 0x00000001,
    SMTO_ABORTIFHUNG = 0x00000002,
    SMTO_NOTIMEOUTIFNOTHUNG = 0x00000008,
}

internal enum SHOW_WINDOW_CMD
{
    SW_HIDE = 0,
    SW_SHOWNORMAL = 1,
    SW_SHOW = 5,
    SW_MINIMIZE = 6,
    SW_RESTORE = 9,
}
