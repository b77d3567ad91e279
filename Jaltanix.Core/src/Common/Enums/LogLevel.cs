/*
 * Log severities in rising order, Debug being 0, Error 3.
 */
namespace Jaltanix.Core.Features.Common.Enums;

public enum LogLevel
{
    Debug,
    Information,
    Warning,
    Error
}
