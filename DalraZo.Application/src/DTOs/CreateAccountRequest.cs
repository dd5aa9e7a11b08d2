/*
 * Request body for creating an account. Code, Name and Type default to empty strings, and Status
 * may stay null.
 */
namespace DalraZo.Application.DTOs;

public sealed class CreateAccountRequest
{
    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string Type { get; init; } = string.Empty;

    public string? Status { get; init; }
}
