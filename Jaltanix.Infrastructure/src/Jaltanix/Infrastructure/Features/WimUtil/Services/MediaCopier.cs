using System.ComponentModel;
using System.Runtime.InteropServices;
using Jaltanix.Core.Features.Common.Models;
using Jaltanix.Core.Features.WimUtil.Interfaces;
using Windows.Win32;
using Windows.Win32.Storage.FileSystem;

namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>Copies a media tree file by file with CopyFileEx, whose callback carries the progress and the cancel.</summary>
internal sealed class MediaCopier : IMediaCopier
{
    public unsafe void CopyTree(string source, string destination, Func<string, bool> exclude, long bytesTotal, long bytesDone,
        IProgress<TaskProgressDetail>? progress, CancellationToken cancellationToken)
    {
        var lastPercent = -1;
        foreach (var file in Directory.EnumerateFiles(source, "*", SearchOption.AllDirectories))
        {
            if (exclude(file))
                continue;
            cancellationToken.ThrowIfCancellationRequested();
            var relative = Path.GetRelativePath(source, file);
            var target = Path.Combine(destination, relative);
            Directory.CreateDirectory(Path.GetDirectoryName(target)!);

            var before = bytesDone;
            // Held in a local and kept alive past the call, so the collector cannot free it while
            // native code still calls it.
            LPPROGRESS_ROUTINE routine = (_, transferred, _, _, _, _, _, _, _) =>
            {
                var percent = (int)((before + transferred) * 100 / Math.Max(bytesTotal, 1));
                if (percent != lastPercent)
                {
                    lastPercent = percent;
                    progress?.Report(new TaskProgressDetail { Progress = percent, IsActive = true, TerminalOutput = relative });
                }

                return cancellationToken.IsCancellationRequested ? PInvoke.PROGRESS_CANCEL : PInvoke.PROGRESS_CONTINUE;
            };
            var copied = PInvoke.CopyFileEx(file, target, routine, null, null, 0);
            var error = Marshal.GetLastWin32Error();
            GC.KeepAlive(routine);
            if (!copied)
            {
                cancellationToken.ThrowIfCancellationRequested();
                throw new Win32Exception(error, $"Could not copy {relative} to {destination}");
            }

            bytesDone += new FileInfo(file).Length;
        }
    }
}
