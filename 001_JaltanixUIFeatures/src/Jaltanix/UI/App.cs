using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.XamlTypeInfo;
using Jaltanix.Infrastructure.Extensions.DI;
using Jaltanix.UI.Helpers;

namespace Jaltanix.UI;

/// <summary>
/// The WinUI application. There is no App.xaml (the XAML compiler does not run where this builds),
/// so the control resources and the type metadata it would generate are supplied here.
/// </summary>
public partial class App : Application, IXamlMetadataProvider
{
    private readonly XamlControlsXamlMetaDataProvider _controlsMetadata = new();
    private readonly LaunchOptions _options;
    private MainWindow? _window;

    /// <summary>The DI container; built before any page or control that resolves from it.</summary>
    public static IServiceProvider Services { get; private set; } = null!;

    public App(LaunchOptions options)
    {
        _options = options;
        Services = ConfigureServices().BuildServiceProvider();
    }

    /// <summary>The infrastructure services, then the UI's own on top.</summary>
    internal static IServiceCollection ConfigureServices()
    {
        var services = new ServiceCollection().AddInfrastructureServices();
        services.AddSingleton<MainWindow>();
        services.AddSingleton<Window>(sp => sp.GetRequiredService<MainWindow>());
        services.AddSingleton<Features.Common.Interfaces.IDispatcherService, Features.Common.Services.DispatcherService>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IDialogService, Features.Common.Services.DialogService>();
        services.AddSingleton<Jaltanix.Core.Features.Common.Interfaces.IApplicationModeService, Features.Common.Services.ApplicationModeService>();
        services.AddSingleton<Features.Common.Services.PendingRestartService>();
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
        return services;
    }

    protected override void OnLaunched(LaunchActivatedEventArgs args)
    {
        Resources.MergedDictionaries.Add(new XamlControlsResources());
        _window = Services.GetRequiredService<MainWindow>();
        _window.Activate();
    }

    public IXamlType GetXamlType(Type type) => AppXamlTypes.Find(type) ?? _controlsMetadata.GetXamlType(type);

    public IXamlType GetXamlType(string fullName) => AppXamlTypes.Find(fullName) ?? _controlsMetadata.GetXamlType(fullName);

    public XmlnsDefinition[] GetXmlnsDefinitions() => _controlsMetadata.GetXmlnsDefinitions();
}
