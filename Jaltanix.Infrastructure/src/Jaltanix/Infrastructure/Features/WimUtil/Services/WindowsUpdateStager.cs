/*
 * Stages one update's file chain into a folder under the working directory, then writes a record
 * naming the target file once every file has passed. StageAsync first deletes any .msu file that
 * is not in the update's file list. It then takes each file in list order, reusing an existing
 * copy whose size and SHA256 match or else downloading it and checking it the same way, and
 * requires a Microsoft Authenticode signature on every file. A failure goes through Fail and a
 * cancellation through the catch; both end in RemoveStaged, which deletes the record and the whole
 * folder.
 */
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// Stages a Windows update (plus its chain base when the target is not self-standing) into the
/// working directory's update folder: drops files the chosen update does not need, downloads on
/// demand, verifies size+SHA256+Microsoft signature per file, and writes the target record.
/// </summary>
internal sealed class WindowsUpdateStager : IWindowsUpdateStager
{
    // 1 MiB read buffer for the SHA256 pass.
    private const int HashBufferBytes = 1048576;

    /// <summary>
    /// Set once in the constructor and only read afterwards.
    /// </summary>
    private IDirectDownloadService _downloads; private IAuthenticodeVerifier _authenticode; private IFileSystemService _files; private ILocalizationService _localization; private ILogService _log;

    public WindowsUpdateStager(IDirectDownloadService downloads, IAuthenticodeVerifier authenticode,
        IFileSystemService files, ILocalizationService localization, ILogService log)
    {
        _downloads = downloads;
        _authenticode = authenticode;
        _files = files;
        _localization = localization;
        _log = log;
    }

    public async Task<UpdateStageResult> StageAsync(string workingDirectory, WindowsUpdate update,
        IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        var folder = UpdateStaging.FolderOf(_files, workingDirectory);
        _files.CreateDirectory(folder);

        // A folder left from a different update must not ride along: only the chosen update's
        // expected file set may remain in the folder.
        var wanted = update.Files.Select(f => f.FileName).ToHashSet(StringComparer.OrdinalIgnoreCase);
        // Only top-level .msu files are considered, and names are matched ignoring case; other
        // files in the folder are left in place.
        foreach (var stale in _files.GetFiles(folder, "*.msu", System.IO.SearchOption.TopDirectoryOnly)
                     .Where(p => !wanted.Contains(_files.GetFileName(p))))
        {
            _log.LogInformation($"Removing {_files.GetFileName(stale)} from the update staging folder: it is not part of {update.Kb}");
            _files.DeleteFile(stale);
        }

        try
        {
            foreach (var file in update.Files)
            {
                var path = _files.CombinePath(folder, file.FileName);
                // A copy left from an earlier run is reused only if its size and SHA256 match;
                // otherwise the file is downloaded again.
                if (_files.FileExists(path) && await HasExpectedContentAsync(path, file, progress, cancellationToken).ConfigureAwait(false))
                {
                    _log.LogInformation($"{file.FileName} is already staged and matches the list, skipping the download");
                }
                else
                {
                    // The ! relies on the list having passed CheckFile, which rejects a file with
                    // no Url.
                    var downloaded = await _downloads.DownloadFileAsync(file.Url!, folder, file.Kb, progress, cancellationToken).ConfigureAwait(false);
                    if (downloaded is null)
                    {
                        return Fail(workingDirectory, UpdateStageResult.DownloadFailed, $"Downloading {file.FileName} failed");
                    }
                    // Verification runs on the path the download reports rather than on the one
                    // built from FileName.
                    path = downloaded;
                    if (!await HasExpectedContentAsync(path, file, progress, cancellationToken).ConfigureAwait(false))
                    {
                        // A freshly downloaded file that fails the check aborts the whole staging,
                        // not just this file.
                        return Fail(workingDirectory, UpdateStageResult.HashMismatch, $"{file.FileName} does not match the list's size or SHA256");
                    }
                }

                // The signature check blocks, so it runs off the caller thread.
                if (!await Task.Run(() => _authenticode.IsMicrosoftSigned(path), cancellationToken).ConfigureAwait(false))
                {
                    // Both reused and downloaded files must pass the signature check, so a reused
                    // file is checked again on every run.
                    return Fail(workingDirectory, UpdateStageResult.SignatureFailed, $"{file.FileName} is not signed by Microsoft");
                }
            }
        }
        catch (OperationCanceledException)
        {
            // Cancellation also removes the staged files, including ones already verified, before
            // rethrowing to the caller.
            RemoveStaged(workingDirectory);
            throw;
        }

        // Written only after every file has passed; it stores the last file's name, which the
        // validator requires to be the target.
        _files.WriteAllText(UpdateStaging.TargetRecordOf(_files, workingDirectory), update.Files[^1].FileName);
        _log.LogInformation($"{update.Kb} is staged in {folder}");
        return UpdateStageResult.Staged;
    }

    public bool IsStaged(string workingDirectory) => UpdateStaging.IsStaged(_files, workingDirectory);

    public void RemoveStaged(string workingDirectory)
    {
        // Each deletion runs only when its item exists, so calling this on an already clean
        // working directory does nothing.
        var record = UpdateStaging.TargetRecordOf(_files, workingDirectory);
        if (_files.FileExists(record))
        {
            _files.DeleteFile(record);
        }
        var folder = UpdateStaging.FolderOf(_files, workingDirectory);
        if (_files.DirectoryExists(folder))
        {
            _files.DeleteDirectory(folder, recursive: true);
        }
    }

    /// <summary>
    /// Logs the failure and removes everything staged so a partial set is never left behind.
    /// </summary>
    private UpdateStageResult Fail(string workingDirectory, UpdateStageResult result, string reason)
    {
        _log.LogWarning($"{reason}; removing the staged update files");
        RemoveStaged(workingDirectory);
        return result;
    }

    // The expected size first (cheap), then a single bounded-buffer pass hashing SHA256.
    private async Task<bool> HasExpectedContentAsync(string path, WindowsUpdateFile file,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        // A size mismatch returns false without opening the file.
        if (_files.GetFileSize(path) != file.Size)
        {
            return false;
        }
        using var hash = IncrementalHash.CreateHash(HashAlgorithmName.SHA256);
        var stream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read,
            System.IO.FileShare.Read, HashBufferBytes, System.IO.FileOptions.SequentialScan | System.IO.FileOptions.Asynchronous);
        // ConfigureAwait on the async disposal keeps the close off the captured context, like the
        // other awaits.
        await using (stream.ConfigureAwait(false))
        {
            var buffer = new byte[HashBufferBytes];
            var status = _localization.GetString("Progress_VerifyingUpdate", file.Kb);
            long done = 0;
            var lastPercent = -1;
            int read;
            while ((read = await stream.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
            {
                hash.AppendData(buffer.AsSpan(0, read));
                done += read;
                // The percentage is taken against the expected size: for a 4 MiB file, after the
                // first 1 MiB read done is 1048576 and percent is 25. Math.Max only keeps the
                // division defined for a zero Size.
                var percent = (int)(done * 100 / Math.Max(file.Size, 1));
                // Reporting only when the value changes limits updates to one per whole percent,
                // at most 101 for a file.
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    progress?.Report(new TaskProgressDetail { Progress = percent, StatusText = status, IsActive = true, IsIndeterminate = false });
                }
            }
            // The computed hash is lower-case hex; the comparison ignores case anyway, and the
            // validator already requires lower case.
            return string.Equals(Convert.ToHexStringLower(hash.GetHashAndReset()), file.Sha256, StringComparison.OrdinalIgnoreCase);
        }
    }
}
