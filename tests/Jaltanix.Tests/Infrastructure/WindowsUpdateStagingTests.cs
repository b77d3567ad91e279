/*
 * Walks the Windows update path from feed lookup to staged package and answer-file step, with
 * every HTTP request answered by one in-process handler. The handler serves a one-build list whose
 * single update names a package URL and the SHA-256 of Package, and serves the given bytes when
 * that URL is requested. FindAndStageAsync looks the update up for build 26100, downloads it
 * through DirectDownloadService and stages it under a temp root that Dispose removes. Matching
 * bytes are staged, altered bytes of the same length are refused, and a third case adds and
 * removes the install step in autounattend.xml.
 */
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Jaltanix.Core.Features.WimUtil.Models;
using Jaltanix.Infrastructure.Features.Common.Services;
using Jaltanix.Infrastructure.Features.SoftwareApps.Services;
using Jaltanix.Infrastructure.Features.WimUtil.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

/// <summary>The list and the download are served by the in-process handler: no request leaves the test.</summary>
public sealed class WindowsUpdateStagingTests : IDisposable
{
    private const string Sha1 = "0123456789abcdef0123456789abcdef01234567";
    private const string Name = $"windows11.0-kb5000001-x64_{Sha1}.msu";
    private const string FileUrl = $"https://catalog.sf.dl.delivery.mp.microsoft.com/filestreamingservice/files/01234567-89ab-cdef-0123-456789abcdef/public/{Name}";

    /// <summary>
    /// 4096 bytes; its SHA-256 is computed when a request comes in, so the list matches these exact
    /// bytes.
    /// </summary>
    private static readonly byte[] Package = Encoding.ASCII.GetBytes(new string('u', 4096));
    /// <summary>
    /// A fresh temp directory per instance, used as the home root and as the media folder's parent;
    /// Dispose deletes it recursively.
    /// </summary>
    private readonly string _root = Directory.CreateTempSubdirectory("wimutil-").FullName;
    private readonly List<Uri> _requests = [];
    private readonly FakeLog _log = new();

    public void Dispose() => Directory.Delete(_root, recursive: true);

    /// <summary>
    /// Records each request in order; the package URL gets the given bytes, and any other URL gets
    /// the list as web-style camelCase JSON.
    /// </summary>
    private HttpClient Http(byte[] served) => new(new FakeHttpHandler(request =>
    {
        _requests.Add(request.RequestUri!);
        // The SHA-1 is the fixed constant rather than a hash of Package.
        var update = new WindowsUpdate("KB5000001", 4000, new DateTime(2026, 1, 13),
            [new WindowsUpdateFile(Name, FileUrl, "KB5000001", Package.Length, Sha1, Convert.ToHexStringLower(SHA256.HashData(Package)), "target")]);
        var list = new WindowsUpdateList(1, DateTimeOffset.UnixEpoch, [new WindowsUpdateBuild(26100, "x64", "24H2", [update])]);
        return request.RequestUri!.AbsoluteUri == FileUrl
            ? new ByteArrayContent(served)
            : new StringContent(JsonSerializer.Serialize(list, new JsonSerializerOptions(JsonSerializerDefaults.Web)));
    }));

    private async Task<(UpdateStageResult Result, bool Staged)> FindAndStageAsync(byte[] served)
    {
        var http = Http(served);
        var files = new FileSystemService();
        var list = new WindowsUpdateListService(http, _log, files, new HomeUser(_root), TimeProvider.System);
        // 26100 and x64 match the only build in the served list.
        var update = await list.FindUpdateAsync(26100, 2000, "x64");
        Assert.Equal("KB5000001", update?.Kb);

        // Signed approves every path, so the hash decides; the download service's second
        // dependency is null! and must stay unused here.
        var stager = new WindowsUpdateStager(new DirectDownloadService(http, null!, new LocalizationService(), _log),
            new Signed(), files, new LocalizationService(), _log);
        var workingDirectory = Path.Combine(_root, "media");
        // IsStaged is asked after StageAsync, so it shows what staging left behind, also after a
        // refusal.
        return (await stager.StageAsync(workingDirectory, update!), stager.IsStaged(workingDirectory));
    }

    [Fact]
    public async Task An_update_whose_download_matches_the_list_is_staged()
    {
        Assert.Equal((UpdateStageResult.Staged, true), await FindAndStageAsync(Package));
        // The list from its live feed, then the update it names.
        Assert.Equal(["raw.githubusercontent.com", new Uri(FileUrl).Host], _requests.Select(u => u.Host));
    }

    [Fact]
    public async Task A_download_with_another_hash_is_refused_and_nothing_stays_staged()
    {
        // Same length as Package but different bytes, so only the hash tells them apart.
        var tampered = Encoding.ASCII.GetBytes(new string('x', Package.Length));
        Assert.Equal((UpdateStageResult.HashMismatch, false), await FindAndStageAsync(tampered));
    }

    [Fact]
    public async Task A_staged_update_gets_its_install_step_in_the_answer_file_once_and_loses_it_on_removal()
    {
        // Stages first into a media folder with no answer file yet, which is why the first
        // EnsureAsync creates a minimal one.
        await FindAndStageAsync(Package);
        var media = Path.Combine(_root, "media");
        var steps = new UpdateInstallStepWriter(new FileSystemService(), _log);

        // The second call finds the step already there and leaves it, so the step is added once.
        Assert.Equal(UpdateInstallStepResult.CreatedMinimal, await steps.EnsureAsync(media));
        Assert.Equal(UpdateInstallStepResult.AlreadyPresent, await steps.EnsureAsync(media));
        Assert.True(await steps.RemoveAsync(media));
        // The answer file survives removal; only the marked step is gone.
        Assert.DoesNotContain(UpdateInstallStepWriter.Marker, File.ReadAllText(Path.Combine(media, "autounattend.xml")));
    }

    /// <summary>
    /// Passes every signature check, so the real Authenticode check stays out of these cases.
    /// </summary>
    private sealed class Signed : IAuthenticodeVerifier
    {
        public bool IsMicrosoftSigned(string path) => true;
    }
}
