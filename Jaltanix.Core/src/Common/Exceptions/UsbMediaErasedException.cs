using Jaltanix.Core.Features.WimUtil.Models;

namespace Jaltanix.Core.Features.Common.Exceptions;

/// <summary>Writing the USB drive failed after it was erased, so what it held is gone.</summary>
public sealed class UsbMediaErasedException : Exception
{
    // The writer tells whether the copy had started; nothing reads it, as the drive is lost either way.
    public UsbMediaErasedException(RemovableDrive drive, bool copyStarted, Exception innerException)
        : base($"Writing to {drive.Model} failed after it was erased: {innerException.Message}", innerException) => Drive = drive;

    public RemovableDrive Drive { get; }
}
