using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Core.Features.SoftwareApps.Utilities;
using Xunit;

namespace Jaltanix.Tests.Core;

public class BloatRemovalScriptTests
{
    [Fact]
    public void A_written_script_reads_back_as_the_apps_it_was_written_for()
    {
        var onenote = ScriptMigrationService.CatalogItems.Value.Single(item => item.Id == "windows-app-onenote");
        var quoted = new ItemDefinition { Id = "x", AppxPackageName = ["It's.App"] };

        var script = BloatRemovalScriptGenerator.GenerateScript([onenote, quoted]);

        Assert.Equal(["windows-app-onenote"], ScriptMigrationService.ResolveKeptIds("BloatRemoval", script));
        Assert.Equal(["Microsoft.Office.OneNote", "It's.App"], BloatRemovalScriptGenerator.ExtractArrayFromScript(script, "packages"));
        Assert.DoesNotContain("copilot", script, StringComparison.OrdinalIgnoreCase);
    }
}
