/*
 * Package managers as bit flags; powers of two let several combine.
 */
namespace Jaltanix.Core.Features.SoftwareApps.Models;

[Flags]
public enum PackageSources
{
    None = 0,
    WinGet = 1,
    Store = 2,
    Choco = 4,
}
