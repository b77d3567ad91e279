namespace Jaltanix.Core.Features.Common.Models;

/// <summary>A Jaltanix answer file read back: the version that made it and the choices it carries, if any.</summary>
public sealed record JaltanixAnswerFile(string GeneratorVersion, JaltanixConfigFile? Config);
