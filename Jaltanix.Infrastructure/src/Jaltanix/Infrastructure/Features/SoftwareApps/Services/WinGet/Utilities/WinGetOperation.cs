namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>The winget command one output stream belongs to.</summary>
internal enum WinGetOperation
{
    Install,
    Upgrade,
    Uninstall,
    Download,
}
