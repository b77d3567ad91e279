/*
 * Fetches a file over HTTP and runs an installer, reporting progress through IProgress and
 * failures through the log. DownloadFileAsync streams the body into a .part file and renames it
 * only once complete; InstallFileAsync sends .msi files to msiexec and starts anything else
 * directly. The item-based methods fetch nothing and fail at once. Ordinary failures become false
 * or null after a warning.
 */
using System.Net.Http;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.SoftwareApps.Interfaces;
using Jaltanix.Core.Features.SoftwareApps.Models;
using Jaltanix.Infrastructure.Features.Common.Utilities;

namespace Jaltanix.Infrastructure.Features.SoftwareApps.Services;

/// <summary>Downloads a file over HTTP into a folder, and runs a downloaded installer.</summary>
internal sealed class DirectDownloadService(HttpClient http, IProcessExecutor processes,
    ILocalizationService localization, ILogService log) : IDirectDownloadService
{
    // The catalog's items carry no download address, so an item alone names nothing to fetch.
    public Task<bool> DownloadAndInstallAsync(ItemDefinition item, IProgress<TaskProgressDetail>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // Neither item-based method uses the network or looks at the folder, architecture or
        // progress it is given.
        log.LogWarning($"{item.Name} has no download address");
        return Task.FromResult(false);
    }

    public Task<string?> DownloadAsync(ItemDefinition item, string architecture, string destinationFolder,
        IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        log.LogWarning($"{item.Name} has no download address");
        return Task.FromResult<string?>(null);
    }

    /// <summary>
    /// The file takes the name of the URL's last segment; it is written under a .part name and
    /// renamed once whole, so a broken download never looks finished.
    /// </summary>
    public async Task<string?> DownloadFileAsync(string url, string destinationFolder, string displayName,
        IProgress<TaskProgressDetail>? progress = null, CancellationToken cancellationToken = default)
    {
        // AbsolutePath leaves out the query, so a URL ending in /files/setup.exe?v=2 saves as
        // setup.exe.
        var path = Path.Combine(destinationFolder, Path.GetFileName(new Uri(url).AbsolutePath));
        var partial = path + ".part";
        try
        {
            Directory.CreateDirectory(destinationFolder);
            // ResponseHeadersRead returns once headers arrive, so the body is streamed through the
            // buffer below instead of held in memory; a non-success status throws and ends as a
            // logged null.
            using var response = await http.GetAsync(url, HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
            response.EnsureSuccessStatusCode();
            var total = response.Content.Headers.ContentLength ?? 0;
            var status = localization.GetString("Progress_Downloading", displayName);
            var source = await response.Content.ReadAsStreamAsync(cancellationToken).ConfigureAwait(false);
            await using (source.ConfigureAwait(false))
            {
                var target = File.Create(partial);
                await using (target.ConfigureAwait(false))
                {
                    var buffer = new byte[81920];
                    long done = 0;
                    int read, lastPercent = -1;
                    while ((read = await source.ReadAsync(buffer, cancellationToken).ConfigureAwait(false)) > 0)
                    {
                        await target.WriteAsync(buffer.AsMemory(0, read), cancellationToken).ConfigureAwait(false);
                        done += read;
                        // Without a length the bar runs indeterminate, reported once.
                        var percent = total > 0 ? (int)(done * 100 / total) : 0;
                        // Reports go out only when the whole-number percent changes: with a total
                        // of 1,000,000 bytes the first 81,920-byte chunk gives 8, and later chunks
                        // still at 8 are skipped, so at most 101 reports are sent.
                        if (percent == lastPercent)
                            continue;
                        lastPercent = percent;
                        progress?.Report(new TaskProgressDetail
                        {
                            Progress = total > 0 ? percent : null,
                            StatusText = status,
                            IsActive = true,
                            IsIndeterminate = total <= 0,
                        });
                    }
                }
            }

            // Both streams are closed here because their using blocks have ended; overwrite
            // replaces a same-named file from an earlier download.
            File.Move(partial, path, overwrite: true);
            return path;
        }
        catch (Exception ex) when (!cancellationToken.IsCancellationRequested)
        {
            log.LogWarning($"Downloading {displayName} from {url} failed: {ex.Message}");
            return null;
        }
        finally
        {
            if (File.Exists(partial))
                File.Delete(partial);
        }
    }

    /// <summary>An .msi goes through Windows Installer quietly; anything else is run as it is.</summary>
    public async Task<bool> InstallFileAsync(string filePath, string displayName, IProgress<TaskProgressDetail>? progress = null,
        CancellationToken cancellationToken = default)
    {
        // /qn runs Windows Installer with no UI and /norestart prevents a reboot; other files get
        // no arguments, so no quiet switch is passed to them.
        var (command, arguments) = filePath.EndsWith(".msi", StringComparison.OrdinalIgnoreCase)
            ? ("msiexec.exe", $"/i \"{filePath}\" /qn /norestart")
            : (filePath, string.Empty);
        progress?.Report(new TaskProgressDetail
        {
            StatusText = localization.GetString("Progress_Installing", displayName),
            IsActive = true,
            IsIndeterminate = true,
        });
        try
        {
            var result = await processes.ExecuteAsync(command, arguments, cancellationToken).ConfigureAwait(false);
            if (InstallerExitCode.IsSuccess(result.ExitCode))
                return true;
            log.LogWarning($"The installer of {displayName} exited with {result.ExitCode}");
            return false;
        }
        catch (Exception ex) when (ex is System.ComponentModel.Win32Exception or InvalidOperationException)
        {
            log.LogWarning($"Could not run the installer of {displayName}: {ex.Message}");
            return false;
        }
    }
}
