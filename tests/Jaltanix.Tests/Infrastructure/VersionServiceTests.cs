/*
 * Runs VersionService against a fake HTTP handler that answers every request with a release
 * document whose tag changes between calls. A tag one major version above the running version must
 * report an update; a tag equal to the running version must not. Both checks must request
 * ReleaseFeedUrl.
 */
using System.Net.Http;
using Jaltanix.Infrastructure.Features.Common.Services;
using Xunit;

namespace Jaltanix.Tests.Infrastructure;

public class VersionServiceTests
{
    [Fact]
    public async Task A_newer_release_tag_is_an_update_and_the_running_version_is_not()
    {
        // Captured by the handler lambda, so setting it before each check changes the served
        // tag_name.
        var tag = string.Empty;
        var asked = new List<string>();
        var service = new VersionService(new HttpClient(new FakeHttpHandler(request =>
        {
            asked.Add(request.RequestUri!.AbsoluteUri);
            return new StringContent($$"""{"tag_name":"{{tag}}","assets":[{"browser_download_url":"https://example.org/JaltanixSetup.exe"}]}""");
        })), new FakeLog());
        var running = Version.Parse(service.GetCurrentVersion().Version);

        // For a running version of 1.4.2 this serves v2.0.0, and below it serves v1.4.2.
        tag = $"v{running.Major + 1}.0.0";
        var newer = await service.CheckForUpdateAsync();
        tag = $"v{running}";
        var same = await service.CheckForUpdateAsync();

        Assert.True(newer.IsUpdateAvailable);
        Assert.False(same.IsUpdateAvailable);
        Assert.Equal([VersionService.ReleaseFeedUrl, VersionService.ReleaseFeedUrl], asked);
    }
}
