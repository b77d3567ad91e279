/*
 * Immutable Effect record holding a command with pass, component and optional description.
 */
namespace Jaltanix.Core.Features.Common.Catalog;

public sealed record AutounattendCommand(string Pass, string Component, string Command, string? Description = null) : Effect;
