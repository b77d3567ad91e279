namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>What a build is for: an answer file for a new install, or this PC.</summary>
public enum BuilderTarget
{
    Autounattend,
    CurrentPc,
}
