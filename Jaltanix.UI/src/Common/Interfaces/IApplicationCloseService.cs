using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.UI.Features.Common.Interfaces;

/// <summary>How the program ends: at once, or through the checks its window's X makes.</summary>
public interface IApplicationCloseService
{
    /// <summary>Ends the program with nothing asked, as leaving the tray when idle does.</summary>
    Task ExitAsync();

    /// <summary>Ends the program while its window is hidden and nothing is running.</summary>
    Task ExitWithoutWindowAsync();

    /// <summary>
    /// The X's close: asks before stopping a running task, shows the support ask when it is due,
    /// then ends the program. Fails when the close was called off.
    /// </summary>
    Task<OperationResult> CheckOperationsAndCloseAsync();
}
