namespace Jaltanix.Core.Features.Common.Helpers;

public static class AppDataPaths
{
    /// <summary>Machine-wide data of an installed copy: scripts, locks and logs of the tasks.</summary>
    public const string InstalledMachineRoot = @"C:\ProgramData\Jaltanix";

    /// <summary>A copy that runs from outside Program Files is a portable one.</summary>
    public static bool IsPortable { get; } = !AppContext.BaseDirectory.StartsWith(
        Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + Path.DirectorySeparatorChar,
        StringComparison.OrdinalIgnoreCase);

    /// <summary>A user's Jaltanix folder under that user's local application data folder.</summary>
    public static string UserRoot(string localAppData) => Path.Combine(localAppData, "Jaltanix");
}
