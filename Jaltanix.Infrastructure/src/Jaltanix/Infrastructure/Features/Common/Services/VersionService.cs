using System.Diagnostics;
using System.Reflection;
using System.Text.Json;
using Jaltanix.Core.Features.Common.Interfaces;
using Jaltanix.Core.Features.Common.Models;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// Jaltanix's own version is its program's assembly version. Updates come from the latest release
/// of the repository whose updates branch serves the Windows update list
/// (WindowsUpdateListService.LiveUrl): a JSON release with a "tag_name" and "assets" whose
/// "browser_download_url" ends in .exe is the installer.
/// </summary>
internal sealed class VersionService(HttpClient http, ILogService log) : IVersionService
{
    // The releases feed of the repository that serves the Windows update list.
    internal const string ReleaseFeedUrl = "https://api.github.com/repos/sytetor/Jaltanix/releases/latest";
    // GitHub's API refuses a request without a User-Agent header.
    private const string UserAgent = "Jaltanix-Update-Check";

    private string? _installerUrl;
    private string? _installerPath;

    public VersionInfo GetCurrentVersion() => new()
    {
        Version = (Assembly.GetEntryAssembly() ?? typeof(VersionService).Assembly).GetName().Version?.ToString(3) ?? string.Empty
    };

    public async Task<VersionInfo> CheckForUpdateAsync()
    {
        try
        {
            using var request = new HttpRequestMessage(HttpMethod.Get, ReleaseFeedUrl);
            request.Headers.UserAgent.ParseAdd(UserAgent);
            using var response = (await http.SendAsync(request).ConfigureAwait(false)).EnsureSuccessStatusCode();
            using var release = JsonDocument.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
            var latest = VersionInfo.FromTag(release.RootElement.GetProperty("tag_name").GetString() ?? string.Empty);
            _installerUrl = release.RootElement.GetProperty("assets").EnumerateArray()
                .Select(asset => asset.GetProperty("browser_download_url").GetString())
                .FirstOrDefault(url => url?.EndsWith(".exe", StringComparison.OrdinalIgnoreCase) == true);
            return latest with { IsUpdateAvailable = _installerUrl is not null && latest.IsNewerThan(GetCurrentVersion()) };
        }
        catch (Exception ex) when (ex is HttpRequestException or TaskCanceledException or JsonException
                                       or KeyNotFoundException or InvalidOperationException or UriFormatException)
        {
            log.LogWarning($"Could not check for a Jaltanix update: {ex.Message}");
            return new VersionInfo();
        }
    }

    public async Task DownloadAndInstallUpdateAsync(CancellationToken cancellationToken)
    {
        if (_installerUrl is null && !(await CheckForUpdateAsync().ConfigureAwait(false)).IsUpdateAvailable)
            throw new InvalidOperationException("No Jaltanix update is available.");

        var path = Path.Combine(Path.GetTempPath(), "JaltanixSetup.exe");
        await using (var source = await http.GetStreamAsync(_installerUrl, cancellationToken).ConfigureAwait(false))
        await using (var file = File.Create(path))
            await source.CopyToAsync(file, cancellationToken).ConfigureAwait(false);
        _installerPath = path;
    }

    public void LaunchInstallerAndRestart(bool relaunch)
    {
        if (_installerPath is null)
            throw new InvalidOperationException("The Jaltanix update has not been downloaded.");

        // cmd waits for the installer to finish before it starts the installed Jaltanix again.
        var command = $"/c start \"\" /wait \"{_installerPath}\"" + (relaunch ? $" & start \"\" \"{Environment.ProcessPath}\"" : string.Empty);
        Process.Start(new ProcessStartInfo("cmd.exe", command) { UseShellExecute = false, CreateNoWindow = true });
    }
}
