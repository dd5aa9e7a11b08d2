/*
 * Permission shape with an id, a name, a module string and an optional description.
 */
namespace DalraZo.Application.DTOs;

public sealed class PermissionDto
{
    public int Id { get; init; }
    public string Name { get; init; } = string.Empty;
    public string Module { get; init; } = string.Empty;
    public string? Description { get; init; }
}
