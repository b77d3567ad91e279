namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>When a script runs: always, or only when at least one app is selected to install.</summary>
public enum AppsToInstall
{
    All,
    AtLeastOneSelected,
}
