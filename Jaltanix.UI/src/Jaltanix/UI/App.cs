/*
 * Hosts the WinUI application. The constructor builds the service container and starts the log.
 * OnLaunched then adds the control resources, applies the language and theme, routes the window's
 * close either to the tray or to the close checks, and attaches the tray. It then starts the
 * command-line jobs and the background work. A later start of the program arrives through the app
 * instance's Activated event and runs the same RunLaunchAsync path on the window's dispatcher.
 * With no App.xaml, XAML type lookups try AppXamlTypes first and then the WinUI controls' metadata
 * provider.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;
using Microsoft.Windows.AppLifecycle;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Extensions;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Interfaces;
using Jaltanix.UI.Features.Common.Services;
using Jaltanix.UI.Features.SoftwareApps.Services;
using Jaltanix.Infrastructure.Extensions.DI;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI;

/// <summary>
/// The WinUI application. There is no App.xaml (the XAML compiler does not run where this builds),
/// so the control resources and the type metadata it would generate are supplied here.
/// </summary>
public partial class App : Application, IXamlMetadataProvider
{
    /// <summary>
    /// Answers the type lookups that AppXamlTypes does not, and supplies every xmlns definition.
    /// </summary>
    private readonly XamlControlsXamlMetaDataProvider _controlsMetadata = new();
    private readonly LaunchOptions _options;
    private MainWindow? _window;

    /// <summary>The DI container; built before any page or control that resolves from it.</summary>
    public static IServiceProvider Services { get; private set; } = null!;

    public App(LaunchOptions options, IReadOnlyList<string> parseErrors)
    {
        _options = options;
        // Services is set here, before OnLaunched or any page resolves from it; the parsed options
        // are registered as a singleton on top of ConfigureServices so services can take them.
        Services = ConfigureServices().AddSingleton(options).BuildServiceProvider();
        // The log starts as the tray host's does, with what the command line got wrong.
        var log = Services.GetRequiredService<ILogService>();
        // The log is started first and then each parse error is written as its own error entry; an
        // empty list writes none.
        log.StartLog();
        foreach (var error in parseErrors)
            log.LogError("The command line did not parse: " + error);
    }

    /// <summary>The infrastructure services, then the UI's own on top.</summary>
    internal static IServiceCollection ConfigureServices()
    {
        var services = new ServiceCollection().AddInfrastructureServices();
        services.AddSingleton<MainWindow>();
        // Window and Func<Window> both resolve the one MainWindow singleton; the Func resolves
        // only when called, so a service built before the window can still reach it later.
        services.AddSingleton<Window>(sp => sp.GetRequiredService<MainWindow>());
        services.AddSingleton<Func<Window>>(sp => () => sp.GetRequiredService<MainWindow>());
        services.AddSingleton<Features.Common.Interfaces.IDispatcherService, Features.Common.Services.DispatcherService>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IDialogService, Features.Common.Services.DialogService>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IApplicationModeService, Features.Common.Services.ApplicationModeService>();
        services.AddSingleton<Features.Common.Services.PendingRestartService>();
        // IPendingRestartService forwards to the same PendingRestartService instance that
        // PendingRestartViewModel takes by its class, so what core code marks pending is what the
        // bar shows.
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IPendingRestartService>(sp => sp.GetRequiredService<Features.Common.Services.PendingRestartService>());
        services.AddSingleton<Features.Common.ViewModels.PendingRestartViewModel>();
        services.AddSingleton<ViewModels.BuilderModeBarViewModel>();
        services.AddSingleton<ViewModels.ReviewModeBarViewModel>();
        services.AddSingleton<ViewModels.UpdateCheckViewModel>();
        services.AddSingleton<ViewModels.MainWindowViewModel>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IConfigurationService, Features.Common.Services.ConfigurationService>();
        services.AddSingleton<Features.Common.Interfaces.IProfileService, Features.Common.Services.ProfileService>();
        services.AddSingleton<Features.Common.Interfaces.ICoverageSummaryService, Features.Common.Services.CoverageSummaryService>();
        services.AddSingleton<Features.Common.Interfaces.ISystemTrayIcon, Features.Common.Services.SystemTrayIcon>();
        services.AddSingleton<Features.Common.Interfaces.IApplicationCloseService, Features.Common.Services.ApplicationCloseService>();
        services.AddSingleton<Features.Common.Services.MemoryDiagnostics>();
        services.AddSingleton<Features.Common.Services.TaskProgressService>();
        // The same forwarding for progress: reports made through the core ITaskProgressService
        // land on the one TaskProgressService whose state the window shows.
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.ITaskProgressService>(sp => sp.GetRequiredService<Features.Common.Services.TaskProgressService>());
        services.AddSingleton<Features.SoftwareApps.ViewModels.WindowsAppsViewModel>();
        services.AddSingleton<Features.SoftwareApps.ViewModels.ExternalAppsViewModel>();
        services.AddSingleton<Features.SoftwareApps.Services.AppUpdateMonitor>();
        services.AddSingleton<Features.SoftwareApps.Services.LaunchAppInstaller>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.ICatalogScopeProvider, Features.Common.Services.CatalogScopeProvider>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IConfigReviewBadgeService, Features.Common.Services.ConfigReviewBadgeService>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IConfigReviewModeService, Features.Common.Services.ConfigReviewModeService>();
        services.AddSingleton<Features.Common.Services.BuilderSelection>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IBuilderService, Features.Common.Services.BuilderService>();
        services.AddSingleton<Features.WimUtil.Models.AnswerFileCheckState>();
        services.AddSingleton<Features.Autounattend.ViewModels.AutounattendViewModel>();
        services.AddSingleton<Features.Autounattend.ViewModels.AutounattendPageViewModel>();
        services.AddSingleton<Features.WimUtil.ViewModels.WimStep4UpdatesViewModel>();
        services.AddSingleton<Features.WimUtil.ViewModels.WimUtilViewModel>();
        services.AddSingleton<Features.Common.Services.TrayController>();
        // Not a singleton per feature: each call makes a new BaseSettingsFeatureViewModel, with
        // featureId passed as the constructor argument the container cannot supply and the other
        // arguments resolved from sp.
        services.AddSingleton<Func<string, Features.Optimize.ViewModels.BaseSettingsFeatureViewModel>>(sp => featureId => ActivatorUtilities.CreateInstance<Features.Optimize.ViewModels.BaseSettingsFeatureViewModel>(sp, featureId));
        services.AddSingleton<Features.Optimize.ViewModels.PowerOptimizationsViewModel>();
        services.AddSingleton<Features.Optimize.ViewModels.OptimizeViewModel>();
        services.AddSingleton<Features.Customize.ViewModels.CustomizeViewModel>();
        return services;
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        // Merged before the window is resolved below, so its controls can find the WinUI control
        // styles that App.xaml would otherwise provide.
        Resources.MergedDictionaries.Add(new XamlControlsResources());
        Resources["IconConverter"] = new Features.Common.Converters.IconConverter();
        var preferences = Services.GetRequiredService<IUserPreferencesService>();
        // The language is set before the window is resolved; "en" is passed as the default when no
        // Language preference is returned.
        Services.GetRequiredService<ILocalizationService>().SetLanguage(preferences.GetPreference("Language", "en"));
        var window = _window = Services.GetRequiredService<MainWindow>();
        Features.Settings.ViewModels.SettingsViewModel.ApplyTheme(window, preferences.GetPreference("Theme", "System"));

        var log = Services.GetRequiredService<ILogService>();
        var tray = Services.GetRequiredService<TrayController>();
        var close = Services.GetRequiredService<IApplicationCloseService>();
        var diagnostics = Services.GetRequiredService<MemoryDiagnostics>();
        diagnostics.Attach(window);
        // The X goes into the tray when the user chose that; otherwise through the close checks.
        window.AppWindow.Closing += (_, e) =>
        {
            // Every close is cancelled first; then either the tray hides the window, or the close
            // service decides asynchronously whether and how to close.
            e.Cancel = true;
            if (!tray.TryHideOnClose())
                close.CheckOperationsAndCloseAsync().FireAndForget(log);
        };
        window.Closed += (_, _) =>
        {
            diagnostics.LogExit();
            tray.Dispose();
        };

        // Shown before Attach: a visible start clears the tray's attention mark.
        if (!_options.StartsHidden)
            window.Activate();
        tray.Attach(window, () => window.Select("SoftwareApps"));
        // The tray is attached before hiding, so a hidden start has the tray ready to take the
        // window.
        if (_options.StartsHidden)
            tray.HideToTray();

        // A later start of the program hands its command line here (Program.Main).
        AppInstance.GetCurrent().Activated += (_, e) => window.DispatcherQueue.TryEnqueue(() =>
        {
            // Only a launch activation carries a command line; any other activation kind runs as
            // LaunchOptions.None. Parse errors here go to the log, not to a dialog.
            var launch = e.Data is Windows.ApplicationModel.Activation.ILaunchActivatedEventArgs launched
                ? LaunchCommandLine.ParseRedirected(launched.Arguments, message => log.LogError(message))
                : LaunchOptions.None;
            // The window comes up unless the new command line asks to stay hidden or to exit; its
            // jobs run in either case.
            if (!launch.StartsHidden && !launch.ExitFromTray)
                tray.ShowWindow();
            RunLaunchAsync(launch, tray).FireAndForget(log, nameof(RunLaunchAsync));
        });
        // The first start's own jobs. They are not awaited, so OnLaunched returns while they run
        // and failures go to FireAndForget with the log.
        RunLaunchAsync(_options, tray).FireAndForget(log, nameof(RunLaunchAsync));
        // Task.Run starts the background services' initialization on a thread-pool thread instead
        // of the UI thread.
        Task.Run(Services.GetRequiredService<IBackgroundTaskService>().InitializeAsync).FireAndForget(log, nameof(IBackgroundTaskService.InitializeAsync));
        // The "before Jaltanix" profile, once the first backup exists.
        Services.GetRequiredService<IProfileService>().EnsureBeforeJaltanixAsync().FireAndForget(log, nameof(IProfileService.EnsureBeforeJaltanixAsync));
    }

    /// <summary>The jobs a command line asks for, in the order the options describe.</summary>
    private static async Task RunLaunchAsync(LaunchOptions launch, TrayController tray)
    {
        // Exit wins over everything else: when ExitFromTray is set, no other option of this
        // command line runs.
        if (launch.ExitFromTray)
        {
            // Closes as the X does, with the support ask when it is due.
            await tray.ExitAsync();
            return;
        }

        // The other jobs run one after another, each awaited: maintenance, then app installs, then
        // the config file, then the hidden-start work.
        if (launch.Maintain)
            await Services.GetRequiredService<IBackgroundTaskService>().MaintainAsync();
        if (launch.InstallsApps)
        {
            // Any failed entries are joined with commas into a single error dialog; an empty
            // result shows no dialog.
            var failed = await Services.GetRequiredService<LaunchAppInstaller>().RunAsync(launch);
            if (failed.Count > 0)
                await Services.GetRequiredService<IDialogService>().ShowErrorAsync(
                    Services.GetRequiredService<ILocalizationService>().GetString("Apps_Failed_Message", string.Join(", ", failed)));
        }
        if (launch.ConfigFile is { } configFile)
            await ApplyConfigFileAsync(configFile);
        // A profile switch or re-apply and the app-update check; then the app leaves when idle.
        if (launch.StartsHidden)
            await tray.RunBackgroundLaunchAsync(launch);
    }

    /// <summary>--config: the file's settings applied quietly after a backup, then the summary of what it did.</summary>
    internal static async Task ApplyConfigFileAsync(string path)
    {
        var load = Services.GetRequiredService<IConfigLoadService>();
        // A file that cannot be read gives null and ends here with a load-error dialog, before any
        // backup or apply.
        if (await load.ReadConfigurationAsync(path) is not { } file)
        {
            await Services.GetRequiredService<IDialogService>().ShowErrorAsync(
                Services.GetRequiredService<ILocalizationService>().GetString("Profiles_Error_Load"));
            return;
        }

        var config = load.FilterConfigForCurrentSystem(file);
        // Collects the restart target of each setting outside the Autounattend group. Ids the
        // catalog does not know, and entries with no restart, give null and are dropped by OfType.
        // For example, one Explorer setting plus one regional setting sets both flags below to
        // true.
        var restarts = config.SettingSections().Where(section => section.Group != "Autounattend").SelectMany(section => section.Items)
            .Select(item => SettingCatalog.Find(item.Id)?.Apply.Restart).OfType<RestartTarget>().ToList();
        // The file name without its extension names the apply, so Gaming.json applies as "Gaming".
        // The settings left unapplied come back and are passed to the summary.
        var notApplied = await Services.GetRequiredService<IConfigApplicationExecutionService>().ApplySettingsQuietlyAsync(
            config, Path.GetFileNameWithoutExtension(path), createBackup: true,
            restartExplorer: restarts.Any(RestartTarget.IsExplorer), restartRegional: restarts.Any(RestartTarget.IsRegional));
        await Services.GetRequiredService<ICoverageSummaryService>().ShowImportSummaryAsync(config, path, [], notApplied);
    }

    /// <summary>
    /// The app's own types win; the controls provider is asked only when AppXamlTypes returns null.
    /// </summary>
    public IXamlType GetXamlType(Type type) => AppXamlTypes.Find(type) ?? _controlsMetadata.GetXamlType(type);

    public IXamlType GetXamlType(string fullName) => AppXamlTypes.Find(fullName) ?? _controlsMetadata.GetXamlType(fullName);

    public XmlnsDefinition[] GetXmlnsDefinitions() => _controlsMetadata.GetXmlnsDefinitions();
}
