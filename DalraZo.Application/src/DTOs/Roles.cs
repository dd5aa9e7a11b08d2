/*
 * Defines the role shapes sent to API consumers: RoleDto for a plain role, and RoleDetailDto,
 * which inherits every RoleDto property and adds a user count and a permission list.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Role projection returned to API consumers.</summary>
public class RoleDto
{
    public int Id { get; init; }

    public string Name { get; init; } = string.Empty;

    public string Slug { get; init; } = string.Empty;

    public string? Description { get; init; }

    [JsonPropertyName("is_system")]
    public bool IsSystem { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>Role detail projection including permissions and live user count.</summary>
public sealed class RoleDetailDto : RoleDto
{
    /// <summary>
    /// This wire name is camelCase, unlike the snake_case names set on RoleDto such as is_system.
    /// </summary>
    [JsonPropertyName("userCount")]
    public int UserCount { get; init; }

    public IReadOnlyList<PermissionDto> Permissions { get; init; }
        = Array.Empty<PermissionDto>();
}
