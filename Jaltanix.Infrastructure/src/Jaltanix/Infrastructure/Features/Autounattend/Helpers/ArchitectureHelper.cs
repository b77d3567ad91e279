using System.Runtime.InteropServices;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

internal static class ArchitectureHelper
{
    /// <summary>
    /// The Windows architecture in winget's spelling (x64, x86, arm64), which names the folder
    /// an app's installers are staged in. The OS counts, not this process.
    /// </summary>
    public static string GetCurrentArchitecture() => RuntimeInformation.OSArchitecture switch
    {
        Architecture.Arm64 => "arm64",
        Architecture.X86 => "x86",
        _ => "x64",
    };
}
