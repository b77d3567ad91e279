namespace Jaltanix.Core.Features.Common.Models;

/// <summary>Whether an operation succeeded, and why not when it did not.</summary>
public class OperationResult
{
    public bool Success { get; init; }
    public string? ErrorMessage { get; init; }
    public Exception? Exception { get; init; }

    public static OperationResult Succeeded() => new() { Success = true };

    public static OperationResult Failed(string message, Exception? exception = null) =>
        new() { ErrorMessage = message, Exception = exception };
}

/// <summary>An operation result that carries a value when it succeeded.</summary>
public class OperationResult<T> : OperationResult
{
    public T? Result { get; init; }

    public static OperationResult<T> Succeeded(T result) => new() { Success = true, Result = result };

    public static new OperationResult<T> Failed(string message, Exception? exception = null) =>
        new() { ErrorMessage = message, Exception = exception };
}
