namespace Jaltanix.Infrastructure.Features.WimUtil.Services;

/// <summary>
/// One index out of an `Image Info` document, with the fields the edition and
/// architecture choices read.
/// </summary>
internal readonly record struct DismImageEntry(
    int Index, string Name, int Build = 0, string EditionId = "", int Ubr = 0,
    string Architecture = "");
