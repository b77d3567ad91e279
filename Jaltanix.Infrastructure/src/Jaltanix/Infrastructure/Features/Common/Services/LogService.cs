using System.Globalization;
using Jaltanix.Core.Features.Common.Enums;
using Jaltanix.Core.Features.Common.Helpers;
using Jaltanix.Core.Features.Common.Interfaces;

namespace Jaltanix.Infrastructure.Features.Common.Services;

/// <summary>
/// The log file under %LocalAppData%\Jaltanix\Logs. Writing never throws: a log that
/// cannot be written must not stop the work it describes.
/// </summary>
internal sealed class LogService : ILogService
{
    private readonly object _gate = new();
    private readonly string _folder = Path.Combine(AppDataPaths.UserRoot(
        Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)), "Logs");

    /// <summary>One file a day; every process of Jaltanix (window, tray, tasks) appends to it.</summary>
    private string FilePath => Path.Combine(_folder, $"Jaltanix_{DateTime.Now:yyyyMMdd}.log");

    public void StartLog() =>
        LogInformation($"Jaltanix {typeof(LogService).Assembly.GetName().Version} started, process {Environment.ProcessId}, {Environment.OSVersion}");

    public void Log(LogLevel level, string message, Exception? exception = null)
    {
        var line = $"{DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture)} [{level}] {message}";
        if (exception is not null)
            line += Environment.NewLine + exception;
        lock (_gate)
        {
            try
            {
                Directory.CreateDirectory(_folder);
                File.AppendAllText(FilePath, line + Environment.NewLine);
            }
            catch (Exception ex) when (ex is IOException or UnauthorizedAccessException)
            {
            }
        }
    }

    public void LogDebug(string message) => Log(LogLevel.Debug, message);

    public void LogInformation(string message) => Log(LogLevel.Information, message);

    public void LogWarning(string message) => Log(LogLevel.Warning, message);

    public void LogError(string message, Exception? exception = null) => Log(LogLevel.Error, message, exception);
}
