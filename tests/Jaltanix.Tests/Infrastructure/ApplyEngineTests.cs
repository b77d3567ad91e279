using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.Customize.Catalogs;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Jaltanix.Infrastructure.Features.Common.Catalog;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class ApplyEngineTests
{
    private const string Classic = @"HKEY_CURRENT_USER\Software\Classes\CLSID\{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}\InprocServer32";

    private static ApplyResult Apply(FakeRegistry registry, bool on, int build)
    {
        var setting = ContextMenuCustomizationsCatalog.All.Single(s => s.Id == "context-menu-classic");
        var ops = ApplyOpScriptEmitter.OpsFor(setting, new ChoiceValue.Toggle(on),
            ContextMenuCustomizationsCatalog.All, new WinBuild(build, 0), null!)!;
        // Only the registry and the log are reached by registry ops.
        var writer = new WindowsStateWriter(registry, null!, null!, null!, null!, null!, null!, null!, new FakeLog());
        return ApplyExecutor.Execute(ApplyPlan.From(ops), writer);
    }

    [Fact]
    public void Classic_context_menu_writes_and_removes_the_empty_default_value()
    {
        var registry = new FakeRegistry();

        Assert.True(Apply(registry, on: true, build: 26100).AllSucceeded);
        Assert.Equal("", registry.GetValue(Classic, ""));

        Assert.True(Apply(registry, on: false, build: 26100).AllSucceeded);
        Assert.False(registry.ValueExists(Classic, ""));

        // The setting is offered on Windows 11 only, so a Windows 10 build gets no writes.
        Assert.True(Apply(registry, on: true, build: 19045).AllSucceeded);
        Assert.False(registry.ValueExists(Classic, ""));
    }
}
