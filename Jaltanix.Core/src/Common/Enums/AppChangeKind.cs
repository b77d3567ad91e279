/*
 * Two kinds of change to an app: installed or removed.
 */
namespace Jaltanix.Core.Features.Common.Enums;

public enum AppChangeKind
{
    Installed,
    Removed,
}
