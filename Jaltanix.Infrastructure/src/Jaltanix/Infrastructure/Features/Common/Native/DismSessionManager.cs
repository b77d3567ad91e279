using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Native;

/// <summary>
/// Runs work inside one DISM session on the running Windows. DISM allows one initialization per
/// process at a time, so sessions are serialized and each one initializes and shuts down around
/// its work.
/// </summary>
internal static class DismSessionManager
{
    private static readonly SemaphoreSlim Gate = new(1, 1);

    public static async Task<T> ExecuteAsync<T>(Func<uint, T> work, CancellationToken cancellationToken, ILogService log)
    {
        await Gate.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // DISM calls block for seconds, so they run off the caller's thread.
            return await Task.Run(() =>
            {
                DismApi.ThrowIfFailed(DismApi.DismInitialize(DismApi.DismLogLevel.DismLogErrors, null, null), "Initialize");
                try
                {
                    DismApi.ThrowIfFailed(DismApi.DismOpenSession(DismApi.DISM_ONLINE_IMAGE, null, null, out var session), "OpenSession");
                    try
                    {
                        return work(session);
                    }
                    finally
                    {
                        var closed = DismApi.DismCloseSession(session);
                        if (closed < 0)
                            log.LogWarning($"DISM CloseSession failed (0x{closed:X8})");
                    }
                }
                finally
                {
                    DismApi.DismShutdown();
                }
            }, cancellationToken).ConfigureAwait(false);
        }
        finally
        {
            Gate.Release();
        }
    }
}
