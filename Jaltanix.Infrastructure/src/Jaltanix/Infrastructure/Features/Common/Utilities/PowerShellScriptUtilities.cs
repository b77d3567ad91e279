using System.Text;

namespace Jaltanix.Infrastructure.Features.Common.Utilities;

/// <summary>Command lines for powershell.exe.</summary>
internal static class PowerShellScriptUtilities
{
    /// <summary>
    /// Arguments that make powershell.exe create a shortcut. The script goes in encoded, so no
    /// path or name needs command-line quoting; inside it, single quotes are doubled.
    /// </summary>
    public static string CreateShortcutArguments(string shortcutPath, string targetPath, string? workingDirectory, string description)
    {
        var script = $"$s = (New-Object -ComObject WScript.Shell).CreateShortcut({Quote(shortcutPath)}); " +
                     $"$s.TargetPath = {Quote(targetPath)}; " +
                     $"$s.WorkingDirectory = {Quote(workingDirectory ?? string.Empty)}; " +
                     $"$s.Description = {Quote(description)}; " +
                     "$s.Save()";
        return "-NoProfile -NonInteractive -ExecutionPolicy Bypass -EncodedCommand " +
               Convert.ToBase64String(Encoding.Unicode.GetBytes(script));
    }

    private static string Quote(string text) => "'" + text.Replace("'", "''") + "'";
}
