/*
 * Registers the infrastructure implementations against the core interfaces in the Microsoft
 * dependency injection container, grouped by feature, and hands back the same collection. Every
 * entry is a singleton: the container builds it on first request and reuses it from then on, so
 * any state a service keeps is shared by every consumer. A few classes are registered as
 * themselves rather than behind an interface, and PowerPlanService is built once and handed out
 * under two interfaces. Registration order does not change what resolves, except that registering
 * the same service twice makes the later entry win for a single resolve.
 */
using Microsoft.Extensions.DependencyInjection;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Customize.Interfaces;
using Jaltanix.Core.Features.Optimize.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Infrastructure.Features.Autounattend.Services;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.Customize.Services;
using Jaltanix.Infrastructure.Features.Optimize.Services;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;

namespace Jaltanix.Infrastructure.Extensions.DI;

/// <summary>
/// A static class holds the extension, so callers write services.AddInfrastructureServices() on
/// their own collection.
/// </summary>
public static class ServiceCollectionExtensions
{
    /// <summary>The infrastructure services, each one instance for the life of the process.</summary>
    public static IServiceCollection AddInfrastructureServices(this IServiceCollection services)
    {
        // Common
        services.AddSingleton<ILogService, LogService>();
        services.AddSingleton<IFileSystemService, FileSystemService>();
        services.AddSingleton<IFileStore, FileStore>();
        services.AddSingleton<IWindowsRegistryService, WindowsRegistryService>();
        services.AddSingleton<IInteractiveUserService, InteractiveUserService>();
        services.AddSingleton<IUserPreferencesService, UserPreferencesService>();
        services.AddSingleton<ILocalizationService, LocalizationService>();
        services.AddSingleton<IProcessExecutor, ProcessExecutor>();
        services.AddSingleton<ISupportAskSchedule, SupportAskSchedule>();
        services.AddSingleton<IScheduledTaskService, ScheduledTaskService>();
        services.AddSingleton<IScheduledTaskStateService, ScheduledTaskStateService>();
        services.AddSingleton<IBackgroundTaskService, BackgroundTaskService>();
        services.AddSingleton<IRestorePointService, RestorePointService>();
        services.AddSingleton<IVersionService, VersionService>();
        services.AddSingleton<IServiceStartControl, ServiceStartControl>();
        services.AddSingleton<ISystemParametersService, SystemParametersService>();
        services.AddSingleton<IExplorerRestartService, ExplorerRestartService>();
        services.AddSingleton<IRegImportService, RegImportService>();

        // Settings: reading, applying, saving
        services.AddSingleton<IDetectionContext, RegistryDetectionContext>();
        services.AddSingleton<IStateDetector, StateDetector>();
        services.AddSingleton<IOptionProviderRegistry, OptionProviderRegistry>();
        services.AddSingleton<ICatalogSettingsRegistry, CatalogSettingsRegistry>();
        services.AddSingleton<ICatalogDetectionService, CatalogDetectionService>();
        services.AddSingleton<IStateWriter, WindowsStateWriter>();
        services.AddSingleton<ISettingApplicationService, SettingApplicationService>();
        services.AddSingleton<ISettingSnapshotSource, SettingSnapshotSource>();
        services.AddSingleton<IConfigMigrationService, ConfigMigrationService>();
        services.AddSingleton<IConfigLoadService, ConfigLoadService>();
        services.AddSingleton<IConfigFileWriter, ConfigFileWriter>();
        services.AddSingleton<IConfigApplicationExecutionService, ConfigApplicationExecutionService>();

        // Customize and Optimize
        services.AddSingleton<IWindowsThemeService, WindowsThemeService>();
        services.AddSingleton<INetworkAdapters, NetworkAdapters>();
        services.AddSingleton<IDnsSettingsService, DnsSettingsService>();
        services.AddSingleton<IPowerCfgApplier, PowerCfgApplier>();
        // Registered as the class itself so that the two interface entries below can hand out this
        // one instance.
        services.AddSingleton<PowerPlanService>();
        // Forwards to the PowerPlanService entry. Writing AddSingleton<IPowerService,
        // PowerPlanService> instead would build a second, separate instance with its own state.
        services.AddSingleton<IPowerService>(provider => provider.GetRequiredService<PowerPlanService>());
        // The same forwarding, so IPowerService and IPowerPlanActivationService resolve to one
        // object.
        services.AddSingleton<IPowerPlanActivationService>(provider => provider.GetRequiredService<PowerPlanService>());

        // Software and apps
        services.AddSingleton<IDismComponentReader, DismComponentReader>();
        services.AddSingleton<IStagedAppInstaller, StagedAppInstaller>();
        // A concrete registration only: consumers must ask for StoreCatalogReader itself, since no
        // interface maps to it.
        services.AddSingleton<StoreCatalogReader>();
        services.AddSingleton<IInstalledAppsService, InstalledAppsService>();
        services.AddSingleton<IBloatRemovalService, BloatRemovalService>();
        services.AddSingleton<IInstallOptionsService, InstallOptionsService>();
        // Named in full because the WinGet sub-namespace is not among the usings.
        services.AddSingleton<IWinGetBootstrapper, Features.SoftwareApps.Services.WinGet.WinGetBootstrapper>();
        services.AddSingleton<IServicingSession, ServicingSession>();
        services.AddSingleton<IOptionalFeatureService, OptionalFeatureService>();
        services.AddSingleton<ILegacyCapabilityService, LegacyCapabilityService>();
        services.AddSingleton<IAppInstallationService, AppInstallationService>();
        services.AddSingleton<IExternalAppUninstallService, ExternalAppUninstallService>();
        services.AddSingleton<IWindowsUIManagementService, WindowsUIManagementService>();

        // Answer file
        services.AddSingleton<IAutounattendReader, AutounattendReader>();
        // Resolved as the class itself; its constructor takes the IFileSystemService registered
        // under Common.
        services.AddSingleton<Features.Autounattend.AutounattendRenderer>();

        // Windows image
        services.AddSingleton(_ => new HttpClient());
        // An existing instance, so every consumer gets TimeProvider.System and the container does
        // not dispose it. The HttpClient above is different: its factory builds it on first
        // request, and it is disposed with the provider.
        services.AddSingleton(TimeProvider.System);
        services.AddSingleton<IWindowsUpdateListService, WindowsUpdateListService>();
        services.AddSingleton<IWindowsUpdateStager, WindowsUpdateStager>();
        services.AddSingleton<IUpdateInstallStepWriter, UpdateInstallStepWriter>();
        // The answer-file renderer calls AnswerFileValidator.Check statically, so its check does
        // not go through this entry.
        services.AddSingleton<IAnswerFileValidator, AnswerFileValidator>();
        services.AddSingleton<IRegistryHiveNative, RegistryHiveNative>();
        services.AddSingleton<IOfflineSettingsApplier, OfflineSettingsApplier>();
        services.AddSingleton<IOfflineServicingService, OfflineServicingService>();
        services.AddSingleton<IUsbMediaWriter, StorageApiUsbMediaWriter>();
        services.AddSingleton<ISecureBootDatabase, FirmwareSecureBootDatabase>();
        services.AddSingleton<IWimImageService, WimImageService>();
        services.AddSingleton<IDismProcessRunner, DismProcessRunner>();
        services.AddSingleton<IOfflineHiveLoader, OfflineHiveLoader>();
        services.AddSingleton<IDriverInstallStepWriter, DriverInstallStepWriter>();
        services.AddSingleton<IOfflineAppRemover, OfflineAppRemover>();
        services.AddSingleton<IStorageOperations, StorageOperations>();
        services.AddSingleton<IMediaCopier, MediaCopier>();
        services.AddSingleton<IAuthenticodeVerifier, AuthenticodeVerifier>();
        services.AddSingleton<IWimCustomizationService, WimCustomizationService>();
        services.AddSingleton<IDirectDownloadService, DirectDownloadService>();
        // Returns the collection passed in, so further registrations can chain.
        return services;
    }
}
