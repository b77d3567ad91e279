using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>
/// StartLog opens this run's log file.
/// </summary>
public interface ILogService
{
    /// <summary>Opens the log file for this run.</summary>
    void StartLog();

    void Log(LogLevel level, string message, Exception? exception = null);

    void LogDebug(string message);

    void LogInformation(string message);

    void LogWarning(string message);

    /// <summary>
    /// Only errors take an exception; the other shortcuts log just a message.
    /// </summary>
    void LogError(string message, Exception? exception = null);
}
