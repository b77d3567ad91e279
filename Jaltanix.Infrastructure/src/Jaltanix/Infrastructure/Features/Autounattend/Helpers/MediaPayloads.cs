/*
 * Places answer-file payloads (wallpapers and scripts) on install media and publishes them
 * together with the answer file. MediaPath maps each Windows destination to a folder under the
 * media's sources\$OEM$ tree. StageAsync writes the bytes of each inline File element into a
 * folder and replaces the element with a StagedFile entry that records the content's SHA-256.
 * PublishAsync reads those entries from a staged answer file and checks the scratch copies against
 * their hashes. It then moves the copies onto the media and writes the answer file last, keeping
 * backups in scratch so that a failure can be undone.
 */
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

internal static class MediaPayloads
{
  /// <summary>
  /// Accepted destination prefixes. Each root ends in a backslash, so a prefix match also requires
  /// a folder boundary, and the rest of the path begins at the first relative segment.
  /// </summary>
  private const string WallpaperRoot = @"C:\Wallpapers\Jaltanix\";
  private const string LegacyWallpaperRoot = @"C:\Windows\Web\Wallpaper\Jaltanix\";
  private const string ScriptRoot = @"C:\ProgramData\Jaltanix\Unattend\Scripts\";

  /// <summary>
  /// Namespace of the extension elements, such as StagedFile, File, Extensions and Generator.
  /// </summary>
  private static readonly XNamespace X = AutounattendDocument.JaltanixExtensions;

  internal static IEnumerable<XElement> List(XElement extensions)
    => extensions.Elements(X + "StagedFile");

  /// <summary>
  /// The absolute media path for a staged destination, or null when the
  /// destination is not under a supported payload root.
  /// </summary>
  internal static string MediaPath(string mediaFolder, string destination)
  {
    string root;
    string mediaSubdir;
    if (destination.StartsWith(WallpaperRoot, StringComparison.OrdinalIgnoreCase))
    {
      root = WallpaperRoot;
      // Windows Setup copies $OEM$\$1 to the system drive root and $$ to the Windows folder, so
      // each root maps to the matching media subtree.
      mediaSubdir = Path.Combine(mediaFolder, "sources", "$OEM$", "$1", "Wallpapers", "Jaltanix");
    }
    else if (destination.StartsWith(LegacyWallpaperRoot, StringComparison.OrdinalIgnoreCase))
    {
      root = LegacyWallpaperRoot;
      mediaSubdir = Path.Combine(
        mediaFolder,
        "sources",
        "$OEM$",
        "$$",
        "Web",
        "Wallpaper",
        "Jaltanix"
      );
    }
    else if (destination.StartsWith(ScriptRoot, StringComparison.OrdinalIgnoreCase))
    {
      root = ScriptRoot;
      mediaSubdir = Path.Combine(
        mediaFolder,
        "sources",
        "$OEM$",
        "$1",
        "ProgramData",
        "Jaltanix",
        "Unattend",
        "Scripts"
      );
    }
    else
    {
      return null;
    }

    // For example, C:\Wallpapers\Jaltanix\Custom\a.jpg gives Custom and a.jpg. A doubled or
    // trailing backslash produces an empty segment.
    var relative = destination[root.Length..].Split('\\');
    // Rejects any segment that Windows cannot use as a name or that could climb out of the root.
    // This covers empty segments, "." and "..", names ending in a dot or a space, invalid
    // characters, and reserved device names.
    if (
      relative.Any(name =>
        name.Length == 0
        || name is "." or ".."
        || name.EndsWith('.')
        || name.EndsWith(' ')
        || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0
        || name.Contains('/')
        || name.Contains(':')
        || WindowsFileNames.IsReservedDeviceName(name)
      )
    )
    {
      return null;
    }

    if (root != ScriptRoot)
    {
      // Wallpaper destinations allow at most one subfolder, and the last segment must count as a
      // picture. For example, Custom\a.jpg passes, while a\b\c.jpg and Custom\a.txt give null.
      if (relative.Length > 2 || !PictureFileConstants.IsPicture(relative[^1]))
        return null;
    }
    if (root == ScriptRoot)
    {
      if (relative.Length > 2 || relative.Length == 2 && !relative[0].Equals("Custom", StringComparison.OrdinalIgnoreCase))
        return null;
    }

    // For example, C:\Wallpapers\Jaltanix\Custom\a.jpg resolves to
    // media\sources\$OEM$\$1\Wallpapers\Jaltanix\Custom\a.jpg.
    return Path.Combine(mediaSubdir, Path.Combine(relative));
  }

  internal static byte[] BytesOf(XElement file)
  {
    // Base64 content is returned exactly as decoded. Any other content is text, encoded to suit
    // the destination's file type.
    if ((string)file.Attribute("encoding") == "base64")
      return Convert.FromBase64String(file.Value);

    // On .NET Core this registration is needed before Encoding.GetEncoding can return ANSI code
    // pages such as 1252.
    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    var encoding = TextEncoding((string)file.Attribute("path") ?? string.Empty);
    // Surrounding whitespace of the element text is dropped, and line endings become CRLF.
    var text = file.Value.Trim().ReplaceLineEndings("\r\n");
    // The output is the encoding's byte order mark followed by the encoded body.
    var preamble = encoding.GetPreamble();
    var body = encoding.GetBytes(text);
    var bytes = new byte[preamble.Length + body.Length];
    var position = 0;
    preamble.CopyTo(bytes, position);
    position += preamble.Length;
    body.CopyTo(bytes, position);
    position += body.Length;
    return bytes;
  }

  /// <summary>
  /// The extension is compared in lower case, so .PS1 counts as .ps1. Files not listed fall back to
  /// the current culture's ANSI code page.
  /// </summary>
  private static Encoding TextEncoding(string destination) =>
    Path.GetExtension(destination).ToLowerInvariant() switch
    {
      ".ps1" or ".xml" => new UTF8Encoding(encoderShouldEmitUTF8Identifier: true),
      ".reg" or ".vbs" or ".js" => new UnicodeEncoding(bigEndian: false, byteOrderMark: true),
      _ => Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.ANSICodePage),
    };

  internal static string DecodeText(string destination, byte[] bytes)
  {
    Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
    // Byte order mark detection is on, so a mark written by BytesOf picks the decoder and is
    // removed from the returned text.
    using var reader = new StreamReader(new MemoryStream(bytes), TextEncoding(destination), true);
    return reader.ReadToEnd();
  }

  /// <summary>
  /// ToHexString gives uppercase hex. A null content argument is ignored, so only pictures carry
  /// encoding="base64".
  /// </summary>
  internal static XElement Entry(string path, byte[] bytes, bool picture) =>
    new(X + "StagedFile",
      new XAttribute("path", path),
      new XAttribute("sha256", Convert.ToHexString(SHA256.HashData(bytes))),
      picture ? new XAttribute("encoding", "base64") : null
    );

  /// <summary>
  /// Resolves the entry under the given folder, which is scratch during publishing. It refuses a
  /// missing file, a redirected path, or content whose hash differs from the entry's sha256
  /// attribute, which is compared ignoring case.
  /// </summary>
  internal static async Task<byte[]> ReadAsync(IFileSystemService files, string mediaFolder, XElement entry, CancellationToken ct = default)
  {
    var destination = (string)entry.Attribute("path") ?? string.Empty;
    var path = MediaPath(mediaFolder, destination);
    if (path == null || !files.FileExists(path))
      throw new IOException("Missing staged answer-file payload: " + destination);
    CheckNotRedirected(files, path);
    var bytes = await files.ReadAllBytesAsync(path, ct).ConfigureAwait(false);
    if (!string.Equals((string)entry.Attribute("sha256"), Convert.ToHexString(SHA256.HashData(bytes)), StringComparison.OrdinalIgnoreCase))
      throw new IOException("Staged answer-file payload changed: " + destination);
    return bytes;
  }

  /// <summary>
  /// Walks each prefix of the full path, for example C:\a, then C:\a\b, then C:\a\b\c.txt, and
  /// throws if any of them is a reparse point such as a junction or symlink. Components that do not
  /// exist yet are skipped, so paths still to be created pass.
  /// </summary>
  internal static void CheckNotRedirected(IFileSystemService files, string path)
  {
    var full = Path.GetFullPath(path);
    var root = Path.GetPathRoot(full);
    var relative = Path.GetRelativePath(root, full);
    var current = root;
    foreach (var part in relative.Split(Path.DirectorySeparatorChar))
    {
      current = Path.Combine(current, part);
      try
      {
        if (files.GetFileAttributes(current).HasFlag(FileAttributes.ReparsePoint))
          throw new IOException("Staged answer-file payload crosses a redirected folder or file: " + current);
      }
      catch (FileNotFoundException)
      {
      }
      catch (DirectoryNotFoundException)
      {
      }
    }
  }

  /// <summary>
  /// Publishes the answer file and its payloads as one change: media files
  /// are written first, the answer file last, and on a fault the pre-publish
  /// set is restored. Payload paths the resolver cannot place are refused
  /// before any file is touched.
  /// </summary>
  internal static async Task PublishAsync(IFileSystemService files, string stagedXml, string outputPath, string mediaFolder, string scratch, CancellationToken ct)
  {
    XDocument current;
    using (var read = files.OpenRead(stagedXml))
      current = XDocument.Load(read);
    var currentEntries = Manifest(current);
    // The answer file must sit directly in the media root. The trailing separator is trimmed from
    // the media folder so both forms compare equal.
    if (!string.Equals(Path.GetDirectoryName(Path.GetFullPath(outputPath)), Path.TrimEndingDirectorySeparator(Path.GetFullPath(mediaFolder)), StringComparison.OrdinalIgnoreCase))
      throw new IOException("The media answer file must be in the media root.");
    CheckNotRedirected(files, outputPath);
    // The previous answer file's manifest decides which existing media files may be replaced or
    // deleted.
    var old = await PreviousManifestAsync(files, outputPath).ConfigureAwait(false);
    // Replacement null means delete. OriginalHash is the hash expected on the live path just
    // before the change, or null when no file should exist there.
    var changes = new List<(string Live, string Replacement, string OriginalHash)>();
    var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
    foreach (var entry in currentEntries)
    {
      ct.ThrowIfCancellationRequested();
      var destination = (string)entry.Attribute("path") ?? string.Empty;
      var path = MediaPath(mediaFolder, destination) ?? throw new IOException("Unsupported staged payload path: " + destination);
      // Two destinations that resolve to the same media path, ignoring case, are refused.
      if (!seen.Add(path))
        throw new IOException("Duplicate staged payload path: " + destination);
      var bytes = await ReadAsync(files, scratch, entry, ct).ConfigureAwait(false);
      CheckNotRedirected(files, path);
      string previous = null;
      if (files.FileExists(path))
      {
        var existing = await files.ReadAllBytesAsync(path, ct).ConfigureAwait(false);
        // An existing file may be replaced only if the previous manifest lists the same
        // destination with the same hash. Any other file there is refused rather than overwritten.
        if (!Owns(old, destination, existing))
          throw new IOException("Cannot replace an existing media file not owned by the previous answer file: " + path);
        // Identical content needs no change and gets no backup.
        if (existing.AsSpan().SequenceEqual(bytes))
          continue;
        previous = Hash(existing);
      }
      changes.Add((path, MediaPath(scratch, destination), previous));
    }
    // Cleanup pass: payloads owned by the previous manifest but absent from the current one are
    // queued for deletion. Files edited since then no longer match their hash and are left in
    // place.
    foreach (var entry in old)
    {
      ct.ThrowIfCancellationRequested();
      var destination = (string)entry.Attribute("path") ?? string.Empty;
      var path = MediaPath(mediaFolder, destination);
      if (path == null || seen.Contains(path) || !files.FileExists(path))
        continue;
      CheckNotRedirected(files, path);
      var bytes = await files.ReadAllBytesAsync(path, ct).ConfigureAwait(false);
      // seen.Add makes two old entries with the same path queue only one delete.
      if (Owns(new[] { entry }, destination, bytes) && seen.Add(path))
        changes.Add((path, null, Hash(bytes)));
    }
    // The answer file is queued last, so the payloads it refers to are in place before it changes.
    changes.Add((outputPath, stagedXml, files.FileExists(outputPath) ? Hash(await files.ReadAllBytesAsync(outputPath, ct).ConfigureAwait(false)) : null));
    ct.ThrowIfCancellationRequested();
    var applied = new List<(string Live, string Backup, FileAttributes Flags)>();
    try
    {
      foreach (var (path, replacement, originalHash) in changes)
      {
        ct.ThrowIfCancellationRequested();
        CheckNotRedirected(files, path);
        // Re-hashing just before each step catches edits made since planning.
        var currentHash = files.FileExists(path) ? Hash(await files.ReadAllBytesAsync(path, ct).ConfigureAwait(false)) : null;
        if (currentHash != originalHash)
          throw new IOException("Media file changed while preparing the replacement: " + path);
        // Backups mirror the media-relative path. For example,
        // media\sources\$OEM$\$1\Wallpapers\Jaltanix\a.jpg is saved as
        // scratch\.backup\sources\$OEM$\$1\Wallpapers\Jaltanix\a.jpg.
        var backup = originalHash == null ? null : Path.Combine(scratch, ".backup", Path.GetRelativePath(mediaFolder, path));
        // The original attributes are kept so that a restore can put flags such as ReadOnly back.
        var flags = backup == null ? FileAttributes.Normal : files.GetFileAttributes(path);
        if (backup != null)
        {
          files.CreateDirectory(Path.GetDirectoryName(backup));
          files.CopyFile(path, backup, false);
          files.SetFileAttributes(backup, FileAttributes.Normal);
        }
        try
        {
          // Flags are cleared so that a read-only file does not block the move or the delete.
          if (backup != null)
            files.SetFileAttributes(path, FileAttributes.Normal);
          if (replacement == null)
            files.DeleteFile(path);
          else
          {
            files.CreateDirectory(Path.GetDirectoryName(path));
            files.MoveFileReplacing(replacement, path);
          }
          applied.Add((path, backup, flags));
        }
        catch
        {
          // The failed step is not in applied. Its live file gets its flags back here, and the
          // outer handler then undoes the earlier steps.
          if (backup != null && files.FileExists(path))
            files.SetFileAttributes(path, flags);
          throw;
        }
      }
    }
    catch (Exception original)
    {
      var failures = new List<Exception>();
      // Undoes the applied steps newest first, so the answer file is restored before its payloads.
      // Each failure is collected, and undoing carries on.
      foreach (var (path, backup, flags) in applied.AsEnumerable().Reverse())
      {
        try
        {
          if (backup != null)
          {
            if (files.FileExists(path))
              files.SetFileAttributes(path, FileAttributes.Normal);
            files.MoveFileReplacing(backup, path);
            files.SetFileAttributes(path, flags);
          }
          else if (files.FileExists(path))
            files.DeleteFile(path);
        }
        catch (Exception failure)
        {
          failures.Add(failure);
        }
      }
      if (failures.Count > 0)
        throw new MediaRollbackException(scratch, new AggregateException(new[] { original }.Concat(failures)));
      throw;
    }
  }

  private static string Hash(byte[] bytes) => Convert.ToHexString(SHA256.HashData(bytes));

  /// <summary>
  /// Ownership needs the same destination, ignoring case, and the same content hash.
  /// </summary>
  private static bool Owns(IEnumerable<XElement> entries, string destination, byte[] bytes)
    => entries.Any(entry => string.Equals((string)entry.Attribute("path"), destination, StringComparison.OrdinalIgnoreCase) && string.Equals((string)entry.Attribute("sha256"), Hash(bytes), StringComparison.OrdinalIgnoreCase));

  /// <summary>
  /// Collects StagedFile entries from every Extensions child of the root. With no root, the list is
  /// empty.
  /// </summary>
  internal static IReadOnlyList<XElement> Manifest(XDocument doc) => doc.Root?.Elements(X + "Extensions").SelectMany(List).ToList() ?? new();

  private static async Task<IReadOnlyList<XElement>> PreviousManifestAsync(IFileSystemService files, string path)
  {
    if (!files.FileExists(path))
      return Array.Empty<XElement>();
    try
    {
      using var stream = files.OpenRead(path);
      // Only Extensions elements that have a Generator child count. A file without that marker, or
      // XML that fails to parse, owns nothing.
      return (await XDocument.LoadAsync(stream, LoadOptions.None, CancellationToken.None).ConfigureAwait(false)).Root?.Elements(X + "Extensions").Where(@extension => @extension.Element(X + "Generator") is not null).SelectMany(List).ToList() ?? new();
    }
    catch (XmlException)
    {
      return Array.Empty<XElement>();
    }
  }

  internal static async Task StageAsync(IFileSystemService files, XDocument doc, string mediaFolder)
  {
    // ToList takes a snapshot first, because ReplaceWith changes the tree while the loop runs.
    foreach (var file in AutounattendDocument.Extensions(doc).Elements(X + "File").ToList())
    {
      var destination = (string)file.Attribute("path") ?? string.Empty;
      var path = MediaPath(mediaFolder, destination) ?? throw new IOException("Unsupported staged payload path: " + destination);
      var bytes = BytesOf(file);
      CheckNotRedirected(files, path);
      files.CreateDirectory(Path.GetDirectoryName(path));
      await files.WriteAllBytesAsync(path, bytes, default).ConfigureAwait(false);
      // A base64 source marks the entry as a picture, so the StagedFile entry keeps
      // encoding="base64".
      file.ReplaceWith(Entry(destination, bytes, (string)file.Attribute("encoding") == "base64"));
    }
  }
}

/// <summary>
/// Raised when restoring after a failed publish also fails. The message points at the folder that
/// holds the backups.
/// </summary>
internal sealed class MediaRollbackException(string folder, Exception error)
  : IOException("Could not restore the previous media bundle. Recovery files are in " + folder + ".", error);
