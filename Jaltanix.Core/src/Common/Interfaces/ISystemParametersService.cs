using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>SystemParametersInfo and SetSysColors for the signed-in session.</summary>
public interface ISystemParametersService
{
    int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

    bool SetSysColors(int index, uint colorRef);

    /// <summary>Seconds notifications stay; null when unreadable.</summary>
    int? GetMessageDuration();

    /// <summary>Applies an on/off parameter to the live session only.</summary>
    bool SetLive(SystemParameter parameter, bool on);
}
