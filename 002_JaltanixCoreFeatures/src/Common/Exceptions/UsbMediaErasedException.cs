using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.Common.Exceptions;

/// <summary>Writing the USB drive failed after it was erased, so what it held is gone.</summary>
public sealed class UsbMediaErasedException(RemovableDrive drive, bool copyStarted, Exception innerException)
    : Exception($"Writing to {drive.Model} failed after it was erased: {innerException.Message}", innerException)
{
    public RemovableDrive Drive { get; } = drive;

    /// <summary>Whether files were being copied when it failed.</summary>
    public bool CopyStarted { get; } = copyStarted;
}
