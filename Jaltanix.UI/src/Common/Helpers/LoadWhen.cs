namespace Jaltanix.UI.Features.Common.Helpers;

/// <summary>Conditions for x:Load, which takes a bool and has no negation of its own.</summary>
public static class LoadWhen
{
    public static bool Not(bool value) => !value;
}
