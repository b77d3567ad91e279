using System.Xml.Linq;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;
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

    private static SettingChoice Rows(string settingId, Dictionary<string, string> row) => new(settingId, new ChoiceValue.List([new(row)]));

    private static string TempFile() => Path.Combine(Directory.CreateTempSubdirectory().FullName, "autounattend.xml");

    [Fact]
    public async Task Renders_settings_and_the_answer_files_own()
    {
        var installer = Path.Combine(Path.GetTempPath(), "setup.exe");
        var set = new SelectionSet(
            [
                new("context-menu-classic", new ChoiceValue.Toggle(true)),      // HKEY_CURRENT_USER
                new("context-menu-ask-copilot", new ChoiceValue.Toggle(false)), // HKEY_LOCAL_MACHINE
                new("autounattend-disk", new ChoiceValue.Option(1)),            // UEFI
                new("autounattend-disk-number", new ChoiceValue.Keyed("1", "1")),
                new(UniqueComputerName.NameSettingId, new ChoiceValue.Keyed("PC-1", "PC-1")),
                Account("anna", "s3cret"),
                Rows("autounattend-user-script-system", new() { ["type"] = "0", ["script"] = "Write-Output hi" }),
                Rows(OwnInstaller.SettingId, new() { ["file"] = installer, ["switches"] = "/S" }),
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
        var setup = doc.Pass("windowsPE").Component("Microsoft-Windows-Setup");
        Assert.Equal(["DiskConfiguration", "ImageInstall"], setup.Elements().Select(e => e.Name.LocalName));
        Assert.Equal("1", (string)setup.Descendants(U + "DiskID").First());
        // EFI, MSR, then Windows on the third partition.
        Assert.Equal("3", (string)setup.Element(U + "ImageInstall")!.Descendants(U + "PartitionID").Single());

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
        // The user's script is carried and run, then the own installer from where the media puts it.
        var script = @"C:\ProgramData\Jaltanix\Unattend\Scripts\Custom\System-1.ps1";
        Assert.Equal("Write-Output hi", MediaPayloads.DecodeText(script, Convert.FromBase64String(files[script])));
        Assert.Contains(@"-File 'C:\ProgramData\Jaltanix\Unattend\Scripts\Custom\System-1.ps1'", files[AutounattendRenderer.SystemScriptPath]);
        Assert.Contains(@"Start-Process -FilePath 'C:\ProgramData\Jaltanix\Unattend\Installers\setup.exe' -ArgumentList '/S' -Wait",
            files[AutounattendRenderer.SystemScriptPath]);

        var report = await new AnswerFileValidator(new FileSystemService()).ValidateAsync(path);
        Assert.Equal(AnswerFileVerdict.Clean, report.Verdict);
        Assert.True(report.IsJaltanixGenerated);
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
            new AutounattendRenderer(new FileSystemService()).SaveAsync(new SelectionSet([Account("anna@home", "pw")], [], []), null, path));

        Assert.Equal("oobeSystem/Microsoft-Windows-Shell-Setup/UserAccounts/LocalAccounts/LocalAccount: anna@home", error.Message);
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
