using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.UI.Features.Common.Services;

/// <summary>
/// Backs up the user's current settings as a .jaltanix file before they are changed wholesale,
/// so the change can be undone. The names sort by time, the oldest first.
/// </summary>
public sealed class ConfigurationService(
    IInteractiveUserService interactiveUser,
    IFileSystemService fileSystem,
    ICatalogSettingsRegistry registry,
    ISettingSnapshotSource snapshot,
    IFileStore fileStore,
    IConfigFileWriter configFiles) : IConfigurationService
{
    /// <summary>The backups of the user signed in at the console.</summary>
    public static string BackupFolderFor(IInteractiveUserService interactiveUser, IFileSystemService fileSystem) =>
        fileSystem.CombinePath(AppDataPaths.UserRoot(
            interactiveUser.GetInteractiveUserFolderPath(Environment.SpecialFolder.LocalApplicationData)), "Backups");

    public async Task CreateUserBackupConfigAsync()
    {
        await registry.InitializeAsync();
        var current = await snapshot.CaptureAsync(CatalogScope.CurrentMachine);
        var set = await fileStore.LoadAsync(new SelectionSet(current, [], []));

        var folder = BackupFolderFor(interactiveUser, fileSystem);
        fileSystem.CreateDirectory(folder);
        await configFiles.WriteAsync(set, CatalogScope.CurrentMachine,
            fileSystem.CombinePath(folder, $"UserBackup_{DateTime.Now:yyyyMMdd_HHmmss}.jaltanix"));
    }
}
