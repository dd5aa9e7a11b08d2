using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Request to invalidate a refresh token (logout).</summary>
public sealed class LogoutRequest
{
    /// <summary>
    /// Starts as null! rather than empty, so a body without the field leaves it null.
    /// </summary>
    [JsonPropertyName("refreshToken")]
    public string RefreshToken { get; init; } = null!;
}

/// <summary>Self-service password change. The current password is required.</summary>
public sealed class ChangeOwnPasswordRequest
{
    /// <summary>
    /// Only this property has an explicit name. Password follows the serializer's naming policy.
    /// </summary>
    [JsonPropertyName("currentPassword")]
    public string CurrentPassword { get; init; } = string.Empty;

    public string Password { get; init; } = string.Empty;
}

/// <summary>User account as returned to clients.</summary>
public sealed class UserDto
{
}

/// <summary>Admin request to create a user account.</summary>
public sealed class CreateUserRequest
{
}

/// <summary>Admin request to change a user account.</summary>
public sealed class UpdateUserRequest
{
}
