/*
 * Maps the selection against the full catalog with ConfigFileMapper.ToFile, stamps it, serializes
 * it to UTF-8 JSON and writes it, then returns the same bytes it wrote.
 */
using System.Reflection;
using System.Text.Json;
using Jaltanix.Core.Features.Common.Catalog;
using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>Writes a selection as a .jaltanix file, stamped with the version, time and computer that made it.</summary>
internal sealed class ConfigFileWriter(IFileSystemService files) : IConfigFileWriter
{
    public async Task<byte[]> WriteAsync(SelectionSet set, CatalogScope scope, string outputPath)
    {
        var file = ConfigFileMapper.ToFile(set, SettingCatalog.ByFeature);
        // Uses the entry assembly's version, or this assembly's when there is no entry assembly. A
        // missing version leaves Version null.
        file.Version = (Assembly.GetEntryAssembly() ?? typeof(ConfigFileWriter).Assembly).GetName().Version?.ToString();
        // Local time, not UTC.
        file.CreatedAt = DateTime.Now;
        file.ComputerName = Environment.MachineName;

        var bytes = JsonSerializer.SerializeToUtf8Bytes(file, ConfigFileConstants.JsonOptions);
        await files.WriteAllBytesAsync(outputPath, bytes).ConfigureAwait(false);
        return bytes;
    }
}
