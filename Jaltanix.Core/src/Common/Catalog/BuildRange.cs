namespace Jaltanix.Core.Features.Common.Catalog;

/// <summary>Windows builds from Min to Max, both included.</summary>
public sealed record BuildRange(int Min, int Max)
{
    public static BuildRange Windows11 { get; } = Between(22000, int.MaxValue);

    public static BuildRange Between(int min, int max) => new(min, max);

    public bool Contains(WinBuild build) => build.Build >= Min && build.Build <= Max;
}
