namespace DalraZo.Application.DTOs;

/// <summary>
/// Shortcuts for responses that carry no data payload.
/// </summary>
public static class ApiResponse
{
    /// <summary>
    /// Uses object as the type argument and passes null as the data.
    /// </summary>
    public static ApiResponse<object> Ok(string? message = null) =>
        ApiResponse<object>.Ok(null, message);

    public static ApiResponse<object> Fail(
        string message, IReadOnlyDictionary<string, string>? errors = null) =>
        ApiResponse<object>.Fail(message, errors);
}

/// <summary>
/// Envelope for every API response: Success tells the outcome, Data carries the payload on success
/// and Errors the per-field messages on failure.
/// </summary>
public sealed class ApiResponse<T>
{
    public bool Success { get; init; }

    public string? Message { get; init; }

    public T? Data { get; init; }

    public IReadOnlyDictionary<string, string>? Errors { get; init; }

    public static ApiResponse<T> Ok(T? data, string? message = null) =>
        new() { Success = true, Data = data, Message = message };

    public static ApiResponse<T> Fail(string message, IReadOnlyDictionary<string, string>? errors = null) =>
        new() { Success = false, Message = message, Errors = errors };
}
