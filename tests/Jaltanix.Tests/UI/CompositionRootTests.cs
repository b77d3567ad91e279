using Jaltanix.UI;
using Jaltanix.UI.Helpers;
using Microsoft.Extensions.DependencyInjection;
using Xunit;

namespace Jaltanix.Tests.UI;

public class CompositionRootTests
{
    /// <summary>Every service the start registers can be built from what the start registers.</summary>
    [Fact]
    public void Every_registration_resolves()
    {
        var services = App.ConfigureServices().AddSingleton(LaunchOptions.None);

        using var provider = services.BuildServiceProvider(new ServiceProviderOptions { ValidateOnBuild = true });
    }
}
