/*
 * Checks that the autounattend XML builder keeps elements in schema order whatever order code adds
 * them in, and that one setting state becomes elements and commands. Both tests start from the
 * skeleton NewSkeleton returns. Pass and Component return the same node on repeated calls, Child
 * and ElementPath place children under it, and AutounattendElementWriter.WriteState fills the
 * skeleton from a Setting's targets and a SettingState.
 */
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Infrastructure.Features.Autounattend;
using Jaltanix.Infrastructure.Features.Autounattend.Writers;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class AutounattendDocumentTests
{
    /// <summary>
    /// Lookups below qualify every name with the document's Unattend namespace, since a bare local
    /// name would not match these elements.
    /// </summary>
    private static readonly XNamespace U = AutounattendDocument.Unattend;

    /// <summary>
    /// Local names of the direct children in document order, which is what the order assertions
    /// compare.
    /// </summary>
    private static string[] Names(XElement parent) => [.. parent.Elements().Select(e => e.Name.LocalName)];

    [Fact]
    public void The_skeleton_keeps_schema_order_whatever_order_elements_are_added_in()
    {
        var doc = AutounattendDocument.NewSkeleton();
        // The skeleton alone already holds the seven passes, in this fixed order.
        Assert.Equal(["offlineServicing", "windowsPE", "generalize", "specialize", "auditSystem", "auditUser", "oobeSystem"],
            doc.Root!.Elements(U + "settings").Select(s => (string?)s.Attribute("pass")));

        var shell = doc.Pass("oobeSystem").Component("Microsoft-Windows-Shell-Setup");
        // A second Component call with the same name gives back the existing element instead of
        // adding a duplicate.
        Assert.Same(shell, doc.Pass("oobeSystem").Component("Microsoft-Windows-Shell-Setup"));
        shell.Child("TimeZone");
        shell.Child("UserAccounts");
        shell.Child("OOBE");
        // ElementPath walks the slash-separated path under the existing OOBE child. ProtectYourPC
        // is added before HideEULAPage here, yet the assertion below expects HideEULAPage first.
        shell.ElementPath("OOBE/ProtectYourPC").Value = "3";
        shell.ElementPath("OOBE/HideEULAPage").Value = "true";
        // The children were added as TimeZone, UserAccounts, OOBE but are expected as TimeZone,
        // OOBE, UserAccounts, so the builder inserts by schema position rather than appending.
        Assert.Equal(["TimeZone", "OOBE", "UserAccounts"], Names(shell));
        Assert.Equal(["HideEULAPage", "ProtectYourPC"], Names(shell.Element(U + "OOBE")!));

        var setup = doc.Pass("windowsPE").Component("Microsoft-Windows-Setup");
        setup.AddRunSynchronousCommand("cmd /c one");
        setup.AddRunSynchronousCommand("cmd /c two", "Second");
        // Each added command takes the next Order number, starting at 1.
        Assert.Equal(["1", "2"], setup.Descendants(U + "Order").Select(o => o.Value));
        // The optional description, given only to the second command, is placed between Order and
        // Path.
        Assert.Equal(["Order", "Description", "Path"], Names(setup.Descendants(U + "RunSynchronousCommand").Last()));
    }

    [Fact]
    public void A_state_writes_the_elements_its_set_names_and_its_commands()
    {
        // Two targets in one component: only the target whose Key appears in the state's Set map
        // is written.
        var setting = new Setting
        {
            Id = "autounattend-test",
            Targets =
            [
                new AutounattendElement { Key = "name", Pass = "specialize", Component = "Microsoft-Windows-Shell-Setup", Path = "ComputerName" },
                new AutounattendElement { Key = "unset", Pass = "specialize", Component = "Microsoft-Windows-Shell-Setup", Path = "TimeZone" },
            ],
        };
        // Effects mixes a command bound to a pass and component with a first-logon command, which
        // names no pass of its own.
        var state = new SettingState
        {
            Set = { ["name"] = StateValue.Of("PC-1") },
            Effects =
            [
                new AutounattendCommand("specialize", "Microsoft-Windows-Deployment", "reg add X", "Tweak"),
                new AutounattendFirstLogonCommand("powershell -File a.ps1"),
            ],
        };
        var doc = AutounattendDocument.NewSkeleton();

        AutounattendElementWriter.WriteState(doc, setting, state);

        var specialize = doc.Pass("specialize");
        Assert.Equal("PC-1", specialize.Component("Microsoft-Windows-Shell-Setup").Element(U + "ComputerName")!.Value);
        // The unset target leaves no empty element behind.
        Assert.Null(specialize.Component("Microsoft-Windows-Shell-Setup").Element(U + "TimeZone"));
        Assert.Equal("reg add X", specialize.Component("Microsoft-Windows-Deployment").Descendants(U + "Path").Single().Value);
        // First-logon commands land under Shell-Setup in the oobeSystem pass.
        var logon = doc.Pass("oobeSystem").Component("Microsoft-Windows-Shell-Setup").Descendants(U + "SynchronousCommand").Single();
        Assert.Equal("powershell -File a.ps1", logon.Element(U + "CommandLine")!.Value);
        // Setup takes a list item only with the add action.
        Assert.Equal("add", (string?)logon.Attribute(AutounattendDocument.Wcm + "action"));
    }
}
