/*
 * Immutable Effect record holding one command and an optional description.
 */
namespace Jaltanix.Core.Features.Common.Catalog;

public sealed record AutounattendFirstLogonCommand(string Command, string? Description = null) : Effect;
