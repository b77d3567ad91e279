namespace Jaltanix.Core.Features.Common.Constants;

public static class ScriptPaths
{
    /// <summary>The removal scripts the scheduled tasks run; inside the folder FolderLock protects.</summary>
    public const string ScriptsDirectory = @"C:\ProgramData\Jaltanix\Scripts";
}
