using System.Text;

namespace Jaltanix.Infrastructure.Features.Autounattend.ScriptSections;

/// <summary>
/// Lines of the setup script that write a script of their own to disk and run it as a startup
/// task. The task's name is the script's name.
/// </summary>
internal static class EmbeddedScriptSection
{
    internal const string ScriptFolder = @"C:\ProgramData\Jaltanix\Unattend\Scripts";

    internal static string ScriptPath(string name) => $@"{ScriptFolder}\{name}.ps1";

    /// <summary>
    /// Writes the content to the script's path through a literal here-string, so nothing in it is
    /// expanded. The here-string's body and its closing '@ stay at the start of their lines, as
    /// PowerShell requires.
    /// </summary>
    public static void AppendEmbeddedScript(StringBuilder sb, string name, string content, string indent)
    {
        sb.AppendLine($"{indent}$null = New-Item -Path '{ScriptFolder}' -ItemType Directory -Force");
        sb.AppendLine($"{indent}Set-Content -LiteralPath '{ScriptPath(name)}' -Encoding UTF8 -Value @'");
        sb.AppendLine(content.TrimEnd('\n', '\r'));
        sb.AppendLine("'@");
    }

    /// <summary>
    /// Registers the script as a task under \Jaltanix\ that runs as SYSTEM at every startup until
    /// the script unregisters it.
    /// </summary>
    public static void AppendRegisterStartupTask(StringBuilder sb, string name, string indent)
    {
        sb.AppendLine($"{indent}Register-ScheduledTask -TaskName '{name}' -TaskPath '\\Jaltanix\\' -Force `");
        sb.AppendLine($"{indent}    -Action (New-ScheduledTaskAction -Execute 'powershell.exe' -Argument '-NoProfile -ExecutionPolicy Bypass -File \"{ScriptPath(name)}\"') `");
        sb.AppendLine($"{indent}    -Trigger (New-ScheduledTaskTrigger -AtStartup) `");
        sb.AppendLine($"{indent}    -Settings (New-ScheduledTaskSettingsSet -AllowStartIfOnBatteries -DontStopIfGoingOnBatteries) `");
        sb.AppendLine($"{indent}    -Principal (New-ScheduledTaskPrincipal -UserId 'SYSTEM' -LogonType ServiceAccount -RunLevel Highest) | Out-Null");
    }
}
