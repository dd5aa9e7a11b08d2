/*
 * Request body for updating an account; every field is nullable, so any of them may be left unset.
 */
namespace DalraZo.Application.DTOs;

public sealed class UpdateAccountRequest
{
    public string? Code { get; init; }

    public string? Name { get; init; }

    public string? Type { get; init; }

    public string? Status { get; init; }
}
