using System.Text;
using System.Xml;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Autounattend;

/// <summary>
/// Edits an autounattend.xml that already exists on the media: adds or removes marked commands
/// and the script files the answer file carries, leaving everything else as it was.
/// </summary>
internal static class AnswerFileSteps
{
    private static readonly XNamespace Unattend = AutounattendDocument.Unattend;
    private static readonly XNamespace Wcm = AutounattendDocument.Wcm;
    private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

    internal const string ExtractDescription = "Extract the files Jaltanix carries in this answer file";

    /// <summary>
    /// Writes every carried File element to its path during specialize, from the copy of the answer
    /// file setup keeps in Panther. It must fit the 259 characters RunSynchronous allows.
    /// </summary>
    internal const string ExtractCommand =
        "powershell -NoP -C \"$x=[xml](gc C:\\Windows\\Panther\\unattend.xml -Raw);$x.unattend.Extensions.File|%{$p=$_.path;$t=$_.InnerText;$null=md (Split-Path $p) -Fo;if($_.encoding){[IO.File]::WriteAllBytes($p,[Convert]::FromBase64String($t))}else{sc $p $t -En UTF8}}\"";

    /// <summary>
    /// The answer file at the path, or a new empty one (existed false) when there is none.
    /// </summary>
    public static async Task<(XDocument Doc, XElement Root, bool Existed)> LoadAsync(IFileSystemService files, string path,
        CancellationToken cancellationToken)
    {
        if (!files.FileExists(path))
        {
            var skeleton = AutounattendDocument.NewSkeleton();
            return (skeleton, skeleton.Root!, false);
        }

        using var stream = files.OpenRead(path);
        var doc = await XDocument.LoadAsync(stream, LoadOptions.None, cancellationToken).ConfigureAwait(false);
        return (doc, doc.Root!, true);
    }

    public static async Task SaveAsync(IFileSystemService files, string path, XDocument doc, CancellationToken cancellationToken)
    {
        using var buffer = new MemoryStream();
        // UTF-8 without a byte order mark, as the generated answer files are written.
        var settings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false), Async = true };
        await using (var writer = XmlWriter.Create(buffer, settings))
            await doc.SaveAsync(writer, cancellationToken).ConfigureAwait(false);
        await files.WriteAllBytesAsync(path, buffer.ToArray(), cancellationToken).ConfigureAwait(false);
    }

    /// <summary>
    /// Carries the script in the answer file under its install path. False when the same script
    /// is already there; line endings do not count, since XML reads them all as LF.
    /// </summary>
    public static bool EnsureScriptFile(XElement root, string path, string content)
    {
        var extensions = AutounattendDocument.Extensions(root.Document!);
        if (FilesAt(root, path).FirstOrDefault() is { } file)
        {
            if (file.Value.ReplaceLineEndings("\n") == content.ReplaceLineEndings("\n"))
                return false;
            file.Value = content;
            return true;
        }

        extensions.Add(new XElement(X + "File", new XAttribute("path", path), content));
        return true;
    }

    /// <summary>True when a carried file at the path was removed.</summary>
    public static bool RemoveScriptFile(XElement root, string path)
    {
        var found = FilesAt(root, path).ToList();
        found.ForEach(file => file.Remove());
        return found.Count > 0;
    }

    /// <summary>
    /// Every component of that name in the pass, one per architecture the answer file names.
    /// Missing ones are created (with the pass when that is missing too), so the command reaches
    /// setup whichever architecture it runs on.
    /// </summary>
    public static IEnumerable<XElement> Components(XElement root, string pass, string name)
    {
        var architectures = root.Descendants(Unattend + "component")
            .Select(c => (string?)c.Attribute("processorArchitecture"))
            .OfType<string>()
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .DefaultIfEmpty(AutounattendDocument.PlaceholderArchitecture)
            .ToList();

        var settings = root.Elements(Unattend + "settings").FirstOrDefault(s => (string?)s.Attribute("pass") == pass);
        if (settings is null)
        {
            settings = new XElement(Unattend + "settings", new XAttribute("pass", pass));
            root.Add(settings);
        }

        foreach (var architecture in architectures)
        {
            if (Named(root, pass, name).Any(c => string.Equals((string?)c.Attribute("processorArchitecture"), architecture, StringComparison.OrdinalIgnoreCase)))
                continue;
            settings.Add(new XElement(Unattend + "component",
                new XAttribute("name", name),
                new XAttribute("processorArchitecture", architecture),
                new XAttribute("publicKeyToken", "31bf3856ad364e35"),
                new XAttribute("language", "neutral"),
                new XAttribute("versionScope", "nonSxS")));
        }

        return Named(root, pass, name);
    }

    /// <summary>
    /// Removes every command of that element name whose Description is the given text; the other
    /// commands keep their Order. Returns how many went.
    /// </summary>
    public static int RemoveCommands(XElement root, XName command, string description)
    {
        var marked = root.Descendants(command)
            .Where(c => (string?)c.Element(Unattend + "Description") == description)
            .ToList();
        marked.ForEach(c => c.Remove());
        return marked.Count;
    }

    /// <summary>One past the highest Order among the commands, 1 when there are none.</summary>
    public static int NextOrder(IEnumerable<XElement> commands) =>
        commands.Select(c => int.TryParse((string?)c.Element(Unattend + "Order"), out var order) ? order : 0)
            .DefaultIfEmpty(0)
            .Max() + 1;

    /// <summary>
    /// Adds the specialize command that writes the carried files to disk, unless one of the
    /// commands already is it; order moves past the added command.
    /// </summary>
    public static void AddExtractCommandIfMissing(XElement runSynchronous, IReadOnlyCollection<XElement> existing, ref int order)
    {
        if (existing.Any(c => (string?)c.Element(Unattend + "Description") == ExtractDescription
                              || (string?)c.Element(Unattend + "Path") == ExtractCommand))
            return;

        runSynchronous.Add(new XElement(Unattend + "RunSynchronousCommand",
            new XAttribute(Wcm + "action", "add"),
            new XElement(Unattend + "Order", order++),
            new XElement(Unattend + "Description", ExtractDescription),
            new XElement(Unattend + "Path", ExtractCommand)));
    }

    private static IEnumerable<XElement> Named(XElement root, string pass, string name) =>
        root.Elements(Unattend + "settings")
            .Where(s => (string?)s.Attribute("pass") == pass)
            .SelectMany(s => s.Elements(Unattend + "component"))
            .Where(c => (string?)c.Attribute("name") == name);

    private static IEnumerable<XElement> FilesAt(XElement root, string path) =>
        root.Elements(X + "Extensions")
            .SelectMany(e => e.Elements(X + "File"))
            .Where(f => string.Equals((string?)f.Attribute("path"), path, StringComparison.OrdinalIgnoreCase));
}
