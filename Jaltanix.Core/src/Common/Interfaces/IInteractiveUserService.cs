namespace Jaltanix.Core.Features.Common.Interfaces;

/// <summary>The user signed in at the console, who may differ from the account Jaltanix runs as.</summary>
public interface IInteractiveUserService
{
    /// <summary>True when Jaltanix was elevated with another account's credentials (over-the-shoulder).</summary>
    bool IsOtsElevation { get; }

    string InteractiveUserSid { get; }

    string GetInteractiveUserFolderPath(Environment.SpecialFolder folder);
}
