using System.Xml.Linq;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Services;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class AnswerFileRenderTests
{
    private static readonly XNamespace U = AutounattendDocument.Unattend;
    private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

    private static SettingChoice Account(string name, string password) => new(AutounattendRenderer.AccountsId,
        new ChoiceValue.List([new(new Dictionary<string, string> { ["name"] = name, ["password"] = password, ["autoLogon"] = "true" })]));

    private static string TempFile() => Path.Combine(Directory.CreateTempSubdirectory().FullName, "autounattend.xml");

    [Fact]
    public async Task Renders_settings_and_an_account_and_reads_the_choices_back()
    {
        var set = new SelectionSet(
            [
                new("context-menu-classic", new ChoiceValue.Toggle(true)),      // HKEY_CURRENT_USER
                new("context-menu-ask-copilot", new ChoiceValue.Toggle(false)), // HKEY_LOCAL_MACHINE
                new(UniqueComputerName.NameSettingId, new ChoiceValue.Keyed("PC-1", "PC-1")),
                Account("anna", "s3cret"),
            ],
            [], [new AppChoice("my-tool", "My tool", [], WinGetPackageId: "Example.MyTool")]);
        var path = TempFile();

        var result = await new AutounattendRenderer(new FileSystemService()).SaveAsync(set, 26100, path);

        Assert.Contains(@"Shell Extensions\Blocked", result.SystemPassByFeature["ContextMenu"]);
        Assert.Contains("{86ca1aa0-34aa-4e8b-a509-50c905bae2a2}", result.UserPassByFeature["ContextMenu"]);
        Assert.Equal("anna", result.SignInAfterSetup);
        Assert.Empty(result.Warnings);

        var doc = XDocument.Load(path);
        Assert.Equal(["offlineServicing", "windowsPE", "generalize", "specialize", "auditSystem", "auditUser", "oobeSystem"],
            doc.Root!.Elements(U + "settings").Select(s => (string)s.Attribute("pass")!));
        // The carried files are written before the setup script that uses them runs.
        var commands = doc.Pass("specialize").Component("Microsoft-Windows-Deployment").Descendants(U + "RunSynchronousCommand").ToList();
        Assert.Equal(["1", "2"], commands.Select(c => (string)c.Element(U + "Order")!));
        Assert.Equal(AnswerFileSteps.ExtractCommand, (string)commands[0].Element(U + "Path")!);
        Assert.Contains(AutounattendRenderer.SystemScriptPath, (string)commands[1].Element(U + "Path")!);
        Assert.Equal("PC-1", (string)doc.Pass("specialize").Component("Microsoft-Windows-Shell-Setup").Element(U + "ComputerName")!);

        var shell = doc.Pass("oobeSystem").Component("Microsoft-Windows-Shell-Setup");
        Assert.Equal(["UserAccounts", "AutoLogon"], shell.Elements().Select(e => e.Name.LocalName));
        foreach (var value in shell.Descendants(U + "Password").Select(p => (string)p.Element(U + "Value")!))
        {
            Assert.True(AccountPasswords.TryDeobscure(value, "Password", out var password));
            Assert.Equal("s3cret", password);
        }
        var files = doc.Root.Element(X + "Extensions")!.Elements(X + "File").ToDictionary(f => (string)f.Attribute("path")!, f => f.Value);
        Assert.Contains("CurrentUser", files[AutounattendRenderer.UserScriptPath]);
        Assert.Contains("JaltanixUserOnce", files[AutounattendRenderer.SystemScriptPath]);

        var report = await new AnswerFileValidator(new FileSystemService()).ValidateAsync(path);
        Assert.Equal(AnswerFileVerdict.Clean, report.Verdict);
        Assert.True(report.IsJaltanixGenerated);

        var read = await new AutounattendReader(new FileSystemService(), new ConfigMigrationService(), new FakeLog()).ReadAsync(path);
        Assert.Equal(["context-menu-classic", "context-menu-ask-copilot"],
            read!.Config!.Customize.Features["ContextMenu"].Items.Select(i => i.Id));
        Assert.Equal("Example.MyTool", read.Config.ExternalApps.Items.Single().WinGetPackageId);
    }

    [Fact]
    public void A_unique_computer_name_is_made_on_the_machine_from_the_typed_prefix()
    {
        var set = new SelectionSet(
            [
                new(UniqueComputerName.NameSettingId, new ChoiceValue.Keyed("my pc", "my pc")),
                new(UniqueComputerName.SettingId, new ChoiceValue.Toggle(true)),
            ], [], []);

        var (doc, _) = AutounattendRenderer.Render(set, 26100);

        Assert.Null(doc.Pass("specialize").Component("Microsoft-Windows-Shell-Setup").Element(U + "ComputerName"));
        var script = doc.Root!.Element(X + "Extensions")!.Elements(X + "File")
            .Single(f => (string)f.Attribute("path")! == AutounattendRenderer.SystemScriptPath).Value;
        Assert.Contains("$name = 'mypc-' + $ending", script);
    }

    [Fact]
    public async Task An_account_name_setup_refuses_blocks_the_save()
    {
        var path = TempFile();

        var error = await Assert.ThrowsAsync<InvalidOperationException>(() =>
            new AutounattendRenderer(new FileSystemService()).SaveAsync(new SelectionSet([Account("", "pw")], [], []), null, path));

        Assert.StartsWith("oobeSystem/Microsoft-Windows-Shell-Setup/UserAccounts/LocalAccounts/LocalAccount", error.Message);
        Assert.False(File.Exists(path));
    }

    [Fact]
    public async Task A_file_that_does_not_parse_will_fail()
    {
        var path = TempFile();
        await File.WriteAllTextAsync(path, "<unattend><settings>");

        var report = await new AnswerFileValidator(new FileSystemService()).ValidateAsync(path);

        Assert.Equal(AnswerFileRule.NotWellFormed, report.Findings.Single().Rule);
        Assert.Equal(AnswerFileVerdict.WillFail, report.Verdict);
    }
}
