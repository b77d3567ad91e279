using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Infrastructure.Features.Common.Utilities;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services.WinGet.Utilities;

/// <summary>
/// The winget manifest staged beside an installer: what kind of installer it is, how to run it
/// silently and what to record about the package. Installer fields of the first installer win
/// over the same fields at the top of the manifest.
/// </summary>
internal sealed class WinGetManifest
{
    private static readonly string[] InstallerExtensions =
        [".exe", ".msi", ".msix", ".msixbundle", ".appx", ".appxbundle", ".zip"];

    private static readonly IDeserializer Yaml = new DeserializerBuilder().IgnoreUnmatchedProperties().Build();

    private readonly Document _root;
    private readonly InstallerFields? _installer;

    private WinGetManifest(Document root)
    {
        _root = root;
        _installer = root.Installers?.FirstOrDefault();
    }

    public string? PackageIdentifier => _root.PackageIdentifier;
    public string? DisplayName => _root.PackageName;
    public string? DisplayVersion => _root.PackageVersion;
    public string? Publisher => _root.Publisher;
    public string? PackageUrl => _root.PackageUrl;
    public string? SupportUrl => _root.PublisherSupportUrl;

    public string? InstallerType => (_installer?.InstallerType ?? _root.InstallerType)?.ToLowerInvariant();
    public string? InstallerUrl => _installer?.InstallerUrl ?? _root.InstallerUrl;
    public IReadOnlyList<NestedInstallerFile>? NestedInstallerFiles => _installer?.NestedInstallerFiles ?? _root.NestedInstallerFiles;
    public string? Command => (_installer?.Commands ?? _root.Commands)?.FirstOrDefault();

    private string? NestedInstallerType => (_installer?.NestedInstallerType ?? _root.NestedInstallerType)?.ToLowerInvariant();
    private Switches? InstallerSwitches => _installer?.InstallerSwitches ?? _root.InstallerSwitches;

    /// <summary>A portable app, bare or inside a zip.</summary>
    public bool IsPortable => InstallerType == "portable" || (InstallerType == "zip" && NestedInstallerType == "portable");

    /// <summary>An MSIX or AppX package, installed through the package manager.</summary>
    public bool IsPackaged => InstallerType is "msix" or "appx";

    /// <summary>0 and restart-pending always count; the manifest may add its own.</summary>
    public IReadOnlyCollection<int> SuccessCodes =>
        [0, InstallerExitCode.RebootRequired, .. _installer?.InstallerSuccessCodes ?? _root.InstallerSuccessCodes ?? []];

    /// <summary>The first installer file in a folder, or null when it holds none.</summary>
    public static string? InstallerIn(IFileSystemService files, string folder)
    {
        if (!files.DirectoryExists(folder))
            return null;
        return files.GetFiles(folder)
            .Where(file => InstallerExtensions.Contains(Path.GetExtension(file), StringComparer.OrdinalIgnoreCase))
            .OrderBy(file => file, StringComparer.OrdinalIgnoreCase)
            .FirstOrDefault();
    }

    public static bool IsManifest(string path) =>
        Path.GetExtension(path).ToLowerInvariant() is ".yaml" or ".yml";

    /// <summary>Null when the text is not a YAML mapping.</summary>
    public static WinGetManifest? TryRead(string yaml)
    {
        try
        {
            return Yaml.Deserialize<Document?>(yaml) is { } document ? new WinGetManifest(document) : null;
        }
        catch (YamlException)
        {
            return null;
        }
    }

    /// <summary>
    /// The silent command line for the installer file, from its type's usual switches unless the
    /// manifest names its own. Null for a type that has none known (a plain exe without switches).
    /// A zip is run as the installer it carries.
    /// </summary>
    public (string Command, string Arguments)? CommandFor(string file)
    {
        var type = InstallerType == "zip" ? NestedInstallerType : InstallerType;
        var silent = InstallerSwitches?.Silent;
        string Join(params string?[] parts) => string.Join(' ', parts.Where(p => !string.IsNullOrWhiteSpace(p)));
        return type switch
        {
            "msi" or "wix" => ("msiexec.exe", Join($"/i \"{file}\"", silent ?? "/quiet /norestart", InstallerSwitches?.Custom)),
            "inno" => (file, Join(silent ?? "/SP- /VERYSILENT /SUPPRESSMSGBOXES /NORESTART", InstallerSwitches?.Custom)),
            "nullsoft" => (file, Join(silent ?? "/S", InstallerSwitches?.Custom)),
            "burn" => (file, Join(silent ?? "/quiet /norestart", InstallerSwitches?.Custom)),
            "exe" when silent is not null => (file, Join(silent, InstallerSwitches?.Custom)),
            _ => null,
        };
    }

    internal sealed class NestedInstallerFile
    {
        public string RelativeFilePath { get; set; } = string.Empty;
        public string? PortableCommandAlias { get; set; }
    }

    // The manifest's own key names, read as they are spelled.
    private class InstallerFields
    {
        public string? InstallerType { get; set; }
        public string? NestedInstallerType { get; set; }
        public List<NestedInstallerFile>? NestedInstallerFiles { get; set; }
        public string? InstallerUrl { get; set; }
        public Switches? InstallerSwitches { get; set; }
        public List<int>? InstallerSuccessCodes { get; set; }
        public List<string>? Commands { get; set; }
    }

    private sealed class Document : InstallerFields
    {
        public string? PackageIdentifier { get; set; }
        public string? PackageVersion { get; set; }
        public string? PackageName { get; set; }
        public string? Publisher { get; set; }
        public string? PackageUrl { get; set; }
        public string? PublisherSupportUrl { get; set; }
        public List<InstallerFields>? Installers { get; set; }
    }

    private sealed class Switches
    {
        public string? Silent { get; set; }
        public string? Custom { get; set; }
    }
}
