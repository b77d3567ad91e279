namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>The user's configuration backups.</summary>
public interface IConfigurationService
{
    /// <summary>Saves the current settings as a new backup in the user's backup folder.</summary>
    Task CreateUserBackupConfigAsync();
}
