using System.Text.Json;
using System.Xml;
using System.Xml.Linq;
using Jaltanix.Core.Features.Autounattend;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;
using Jaltanix.Infrastructure.Features.Autounattend.Helpers;

namespace Jaltanix.Infrastructure.Features.Autounattend.Services;

// Reads the choices carried in a Jaltanix-made unattended answer file. A file
// without the generator extension yields null; one without carried choices
// yields the generator's version alone.
internal sealed class AutounattendReader : IAutounattendReader
{
    private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

    private readonly IFileSystemService _files;
    private readonly IConfigMigrationService _migration;
    private readonly ILogService _log;

    public AutounattendReader(IFileSystemService files, IConfigMigrationService migration, ILogService log)
    {
        _files = files;
        _migration = migration;
        _log = log;
    }

    public async Task<JaltanixAnswerFile?> ReadAsync(string path)
    {
        XDocument document;
        try
        {
            document = XDocument.Parse(await _files.ReadAllTextAsync(path).ConfigureAwait(false));
        }
        catch (XmlException)
        {
            return null;
        }

        var extensions = document.Root?.Element(X + "Extensions");
        var generator = extensions?.Element(X + "Generator");
        if (generator is null)
        {
            return null;
        }

        var version = (string?)generator.Attribute("version") ?? string.Empty;
        // Safe to assert, because the generator element was found inside extensions.
        var config = extensions!.Element(X + "Config");
        if (config is null)
        {
            return new JaltanixAnswerFile(version, null);
        }

        try
        {
            var file = JsonSerializer.Deserialize<JaltanixConfigFile>(config.Value, ConfigFileConstants.JsonOptions);
            if (file is not null)
            {
                // Migration runs first, so restoring and attaching work on the current format.
                _migration.MigrateConfig(file);
                AnswerFileConfig.Restore(file);
                RevealPasswords(file);
                // The path is made full first, so a bare file name still yields the folder the
                // answer file sits in.
                await AttachCarriedPicturesAsync(file, extensions, Path.GetDirectoryName(Path.GetFullPath(path)))
                    .ConfigureAwait(false);
            }

            return new JaltanixAnswerFile(version, file);
        }
        catch (Exception e) when (e is not OperationCanceledException)
        {
            _log.Log(LogLevel.Warning, $"The choices carried in {path} could not be read: {e.Message}");
            return new JaltanixAnswerFile(version, null);
        }
    }

    // Account passwords travel obscured in the carried config (AutounattendRenderer.CarriedConfig);
    // read back they are the typed ones again, and one Jaltanix did not write reads as none.
    private static void RevealPasswords(JaltanixConfigFile config)
    {
        foreach (var row in config.Autounattend.Features.Values.SelectMany(section => section.Items)
                     .Where(item => item.Id == AutounattendRenderer.AccountsId).SelectMany(item => item.Rows ?? []))
        {
            AccountPasswords.TryDeobscure(row.GetValueOrDefault("password"), "Password", out var password);
            row["password"] = password;
        }
    }

    // Attaches the files carried in the answer file (and on the medium) to the
    // items of the config read back above, and collects the pictures of the
    // desktop slideshow's album.
    private async Task AttachCarriedPicturesAsync(JaltanixConfigFile config, XElement extensions, string? mediaFolder)
    {
        // Destination -> carried content.
        var carried = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var element in extensions.Elements(X + "File")
                     .Where(f => (string?)f.Attribute("encoding") == "base64"))
        {
            // A File element without a path is stored under an empty key. A later element with the
            // same path replaces an earlier one.
            carried[(string?)element.Attribute("path") ?? string.Empty] = element.Value.Trim();
        }

        // Payloads that ride on the medium, not in the answer file (see MediaPayloads).
        foreach (var element in MediaPayloads.List(extensions)
                     .Where(f => (string?)f.Attribute("encoding") == "base64"))
        {
            var bytes = await MediaPayloads.ReadAsync(_files, mediaFolder, element).ConfigureAwait(false);
            // Medium payloads are added after embedded ones, so when both name the same
            // destination (compared ignoring case), the medium's bytes replace the embedded
            // content.
            carried[(string?)element.Attribute("path") ?? string.Empty] = Convert.ToBase64String(bytes);
        }

        var items = config.Optimize.Features.Values
            .Concat(config.Customize.Features.Values)
            .Concat(config.Autounattend.Features.Values)
            .SelectMany(section => section.Items);

        var carriedAlbum = new List<CarriedFile>();
        foreach (var item in items)
        {
            // An item that already holds a file keeps it. Otherwise a carried file is attached
            // only when its destination equals the item's selected key.
            if (item.File is null && item.SelectedKey is { } destination &&
                carried.TryGetValue(destination, out var content))
            {
                item.File = new CarriedFileItem { Destination = destination, Base64 = content };
            }

            // The Desktop slideshow's album: the carried pictures in the folder
            // the item names.
            if (item.Text is { Length: > 0 } folder && SettingCatalog.Find(item.Id) is { } setting &&
                setting.Targets.OfType<DesktopSlideshowTarget>().Any())
            {
                foreach (var (file, base64) in carried)
                {
                    // Only pictures directly inside the named folder join the album. For the
                    // folder C:\Pics, C:\Pics\a.jpg matches but C:\Pics\sub\b.jpg does not.
                    if (string.Equals(Path.GetDirectoryName(file), folder, StringComparison.OrdinalIgnoreCase) &&
                        PictureFileConstants.IsPicture(file))
                    {
                        carriedAlbum.Add(new CarriedFile(item.Id, file, base64));
                    }
                }
            }
        }

        // Every read replaces the album, which is empty when no slideshow item matches.
        config.CarriedAlbumFiles = carriedAlbum;
    }
}
