/*
 * Wraps the Win32 SystemParametersInfo and SetSysColors calls through generated PInvoke methods,
 * turning plain int and enum arguments into the native action and flag types. The message-duration
 * getter and setter check the injected interactive-user service first and do nothing when its
 * IsOtsElevation flag is set. SetLive changes one visual-effect setting for the current session
 * only: it passes no update flags, so nothing is written to the user profile. How the on/off value
 * is passed depends on the setting.
 */
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.UI.WindowsAndMessaging;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

internal class SystemParametersService : ISystemParametersService
{
    private readonly IInteractiveUserService _interactiveUser;

    public SystemParametersService(IInteractiveUserService interactiveUser)
    {
        _interactiveUser = interactiveUser;
    }

    public unsafe int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni)
    {
        // Pinning the string lets its character buffer be handed over as a raw pointer; a null
        // string gives a null pointer.
        fixed (char* pParam = lpvParam)
        {
            // The native BOOL is returned as an int, so any nonzero value means success.
            return (int)PInvoke.SystemParametersInfo(
                (SYSTEM_PARAMETERS_INFO_ACTION)uAction,
                (uint)uParam,
                pParam,
                (SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS)fuWinIni);
        }
    }

    public bool SetSysColors(int index, uint colorRef)
    {
        // Single-element spans over the locals make SetSysColors change exactly one display
        // element.
        var indices = new ReadOnlySpan<int>(in index);
        var color = (COLORREF)colorRef;
        var colors = new ReadOnlySpan<COLORREF>(in color);
        return PInvoke.SetSysColors(indices, colors);
    }

    public unsafe int? GetMessageDuration()
    {
        if (_interactiveUser.IsOtsElevation) return null;

        // The get action writes the duration into this local through the pointer passed below.
        uint seconds = 0;
        if (!PInvoke.SystemParametersInfo(
                SYSTEM_PARAMETERS_INFO_ACTION.SPI_GETMESSAGEDURATION,
                0,
                &seconds,
                SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.None))
        {
            return null;
        }

        // A value such as 3000000000 cannot fit in an int, so it is reported as null instead of
        // wrapping to a negative number.
        return seconds > int.MaxValue ? null : (int)seconds;
    }

    public unsafe bool SetMessageDuration(int seconds)
    {
        if (_interactiveUser.IsOtsElevation) return false;
        if (seconds < 0) return false;

        // The set action reads the seconds from the pointer argument itself, so 5 is passed as the
        // pointer value 5. The flags save the change to the profile and broadcast it.
        return PInvoke.SystemParametersInfo(
            SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETMESSAGEDURATION,
            0,
            (void*)(nint)seconds,
            SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.SPIF_UPDATEINIFILE | SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.SPIF_SENDCHANGE);
    }

    public unsafe bool SetLive(SystemParameter parameter, bool on)
    {
        switch (parameter)
        {
            case SystemParameter.UiEffects:
            {
                // cbSize must hold the struct size; an iMinAnimate of 1 turns the animation on.
                var info = new ANIMATIONINFO { cbSize = (uint)sizeof(ANIMATIONINFO), iMinAnimate = on ? 1 : 0 };
                return PInvoke.SystemParametersInfo(
                    SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETANIMATION,
                    info.cbSize,
                    &info,
                    SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.None);
            }
            case SystemParameter.DragFullWindows:
            case SystemParameter.FontSmoothing:
                // These two actions take the on/off value in the uint parameter and need no
                // pointer.
                return PInvoke.SystemParametersInfo(
                    parameter == SystemParameter.DragFullWindows ? SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETDRAGFULLWINDOWS : SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETFONTSMOOTHING,
                    on ? 1u : 0u,
                    null,
                    SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.None);
            default:
            {
                // The remaining toggles take the on/off value as the pointer value. A parameter
                // with no mapping makes MaskAction throw ArgumentOutOfRangeException, so SetLive
                // throws as well.
                var action = MaskAction(parameter);
                return PInvoke.SystemParametersInfo(
                    action,
                    0,
                    (void*)(nint)(on ? 1 : 0),
                    SYSTEM_PARAMETERS_INFO_UPDATE_FLAGS.None);
            }
        }
    }

    private static SYSTEM_PARAMETERS_INFO_ACTION MaskAction(SystemParameter parameter)
    {
        return parameter switch
        {
            SystemParameter.ClientAreaAnimation => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETCLIENTAREAANIMATION,
            SystemParameter.MenuAnimation => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETMENUANIMATION,
            SystemParameter.ComboBoxAnimation => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETCOMBOBOXANIMATION,
            SystemParameter.ListBoxSmoothScrolling => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETLISTBOXSMOOTHSCROLLING,
            SystemParameter.SelectionFade => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETSELECTIONFADE,
            SystemParameter.TooltipAnimation => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETTOOLTIPANIMATION,
            SystemParameter.CursorShadow => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETCURSORSHADOW,
            SystemParameter.DropShadow => SYSTEM_PARAMETERS_INFO_ACTION.SPI_SETDROPSHADOW,
            _ => throw new ArgumentOutOfRangeException(nameof(parameter), parameter, null)
        };
    }
}
