using System.Xml.Linq;
using Jaltanix.Infrastructure.Features.Autounattend;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class AnswerFileStepsTests
{
    private static readonly XNamespace U = AutounattendDocument.Unattend;

    [Fact]
    public void Components_are_made_for_each_architecture_the_file_names()
    {
        var doc = AutounattendDocument.NewSkeleton();
        AutounattendDocument.Component(doc.Pass("windowsPE"), "Microsoft-Windows-Setup");
        var x86 = AutounattendDocument.Component(doc.Pass("windowsPE"), "Microsoft-Windows-International-Core-WinPE");
        x86.SetAttributeValue("processorArchitecture", "x86");

        var components = AnswerFileSteps.Components(doc.Root!, "specialize", "Microsoft-Windows-Deployment").ToList();

        Assert.Equal(["amd64", "x86"], components.Select(c => (string?)c.Attribute("processorArchitecture")));
        Assert.Equal(2, AnswerFileSteps.Components(doc.Root!, "specialize", "Microsoft-Windows-Deployment").Count());
    }

    [Fact]
    public void Steps_are_added_once_and_removed_by_their_marker()
    {
        var doc = AutounattendDocument.NewSkeleton();
        var root = doc.Root!;
        var component = AnswerFileSteps.Components(root, "specialize", "Microsoft-Windows-Deployment").Single();
        component.AddRunSynchronousCommand("cmd /c other", "Other");
        var runSync = component.Child("RunSynchronous");

        for (var i = 0; i < 2; i++)
        {
            var existing = runSync.Elements(U + "RunSynchronousCommand").ToList();
            var order = AnswerFileSteps.NextOrder(existing);
            AnswerFileSteps.AddExtractCommandIfMissing(runSync, existing, ref order);
        }

        Assert.True(AnswerFileSteps.EnsureScriptFile(root, @"C:\s.ps1", "a\r\nb"));
        Assert.False(AnswerFileSteps.EnsureScriptFile(root, @"C:\s.ps1", "a\nb"));
        var commands = runSync.Elements(U + "RunSynchronousCommand").ToList();
        Assert.Equal(["1", "2"], commands.Select(c => c.Element(U + "Order")!.Value));

        Assert.Equal(1, AnswerFileSteps.RemoveCommands(root, U + "RunSynchronousCommand", "Other"));
        Assert.True(AnswerFileSteps.RemoveScriptFile(root, @"C:\S.PS1"));
        Assert.Equal("2", runSync.Element(U + "RunSynchronousCommand")!.Element(U + "Order")!.Value);
    }
}
