using Jaltanix.Core.Features.Common.Enums;

namespace Jaltanix.Infrastructure.Features.Autounattend.Helpers;

/// <summary>One Custom Script / DefaultUser Script node's file content, as it lands in the answer file.</summary>
internal sealed record UserScriptFile(RunContext Run, string Name, string Content)
{
    public string Path => $@"C:\ProgramData\Jaltanix\Unattend\Scripts\Custom\{Name}";

    /// <summary>
    /// Names built by UserScriptFiles always end in one of its extensions, so a dot is present:
    /// "x-2.reg" gives ".reg".
    /// </summary>
    public string Extension => Name[Name.LastIndexOf('.')..];
}
