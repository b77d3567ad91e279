namespace Jaltanix.Core.Features.Common.Enums;

/// <summary>The account a script runs as.</summary>
public enum RunContext
{
    System,
    User,
}
