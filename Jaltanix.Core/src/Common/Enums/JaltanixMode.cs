namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>What the program is doing: building a package, installing, or switching profiles.</summary>
public enum JaltanixMode
{
    Builder,
    Install,
    Profile,
}
