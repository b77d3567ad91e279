/*
 * Holds a finished process's exit code and its standard output and error text.
 */
namespace Jaltanix.Core.Features.Common.Models;

public sealed record ProcessExecutionResult(int ExitCode, string StandardOutput, string StandardError);
