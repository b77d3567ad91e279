namespace Jaltanix.Core.Features.Common.Enums;

public enum LogLevel
{
    Debug,
    Information,
    Info = Information,
    Warning,
    Error
}
