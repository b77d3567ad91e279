using Jaltanix.Core.Features.Common.Constants;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Selections;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>The pictures a selection names, carried in it as Base64 and written back out where they belong.</summary>
internal sealed class FileStore(IFileSystemService files) : IFileStore
{
    /// <summary>Carries each picture a keyed choice names, when the picture is on disk and not carried yet.</summary>
    public async Task<SelectionSet> LoadAsync(SelectionSet set)
    {
        var carried = set.Files.ToList();
        foreach (var choice in set.Settings)
        {
            if (choice.Value is ChoiceValue.Keyed { Key: var path } && PictureFileConstants.IsPicture(path)
                && files.FileExists(path) && carried.All(file => file.SettingId != choice.SettingId))
            {
                carried.Add(new CarriedFile(choice.SettingId, path,
                    Convert.ToBase64String(await files.ReadAllBytesAsync(path).ConfigureAwait(false))));
            }
        }
        return set with { Files = carried };
    }

    /// <summary>Writes each carried file that is not already in place.</summary>
    public async Task<SelectionSet> MaterializeAsync(SelectionSet set)
    {
        foreach (var file in set.Files)
        {
            if (await IsSameFileAsync(file.Destination, file.Base64).ConfigureAwait(false))
                continue;
            if (files.GetDirectoryName(file.Destination) is { Length: > 0 } folder)
                files.CreateDirectory(folder);
            await files.WriteAllBytesAsync(file.Destination, Convert.FromBase64String(file.Base64)).ConfigureAwait(false);
        }
        return set;
    }

    public async Task<bool> IsSameFileAsync(string path, string base64) =>
        files.FileExists(path)
        && Convert.ToBase64String(await files.ReadAllBytesAsync(path).ConfigureAwait(false)) == base64;
}
