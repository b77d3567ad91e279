/*
 * An IOException carrying only a message, catchable apart from other I/O errors.
 */
namespace Jaltanix.Core.Features.WimUtil.Exceptions;

public sealed class InsufficientDiskSpaceException(string message) : IOException(message);
