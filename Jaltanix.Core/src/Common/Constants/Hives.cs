namespace Jaltanix.Core.Features.Common.Constants;

/// <summary>Root key names as full registry paths spell them.</summary>
public static class Hives
{
    public const string LocalMachine = "HKEY_LOCAL_MACHINE";
    public const string CurrentUser = "HKEY_CURRENT_USER";
}
