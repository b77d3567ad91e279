using System.Text.Json;
using System.Text.Json.Nodes;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class AnswerFileConfigTests
{
    [Fact]
    public void Catalog_apps_travel_as_id_and_choice_and_come_back_whole()
    {
        var config = new JaltanixConfigFile();
        config.WindowsApps.Items.Add(new ConfigurationItem
        {
            Id = "windows-app-edge", Name = "Microsoft Edge", IsSelected = true,
            AppxPackageName = ["Microsoft.MicrosoftEdge.Stable"],
        });
        // An edited package list keeps the whole entry, as does an id the catalog lacks.
        config.WindowsApps.Items.Add(new ConfigurationItem
        {
            Id = "windows-app-onenote", Name = "OneNote", IsSelected = false, AppxPackageName = ["Other.Package"],
        });
        config.WindowsApps.Items.Add(new ConfigurationItem { Id = "my-app", Name = "Mine", IsSelected = true });

        var json = AnswerFileConfig.Serialize(config);

        var items = JsonNode.Parse(json)!["WindowsApps"]!["Items"]!.AsArray();
        Assert.Equal("""{"Id":"windows-app-edge","IsSelected":true}""", items[0]!.ToJsonString());
        Assert.Equal("Other.Package", (string?)items[1]!["AppxPackageName"]![0]);
        Assert.Equal("Mine", (string?)items[2]!["Name"]);

        var read = JsonSerializer.Deserialize<JaltanixConfigFile>(json, ConfigFileConstants.JsonOptions)!;
        AnswerFileConfig.Restore(read);
        var edge = read.WindowsApps.Items[0];
        Assert.Equal("Microsoft Edge", edge.Name);
        Assert.Equal(["Microsoft.MicrosoftEdge.Stable"], edge.AppxPackageName!);
        Assert.True(edge.IsSelected);
        Assert.Equal(["Other.Package"], read.WindowsApps.Items[1].AppxPackageName!);
    }
}
