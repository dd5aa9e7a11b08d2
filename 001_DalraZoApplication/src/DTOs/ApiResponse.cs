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
