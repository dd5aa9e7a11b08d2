/*
 * Login reply holding access and refresh tokens, an ExpiresIn integer and the user, with camelCase
 * JSON keys fixed by attribute.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class LoginResultDto
{
    [JsonPropertyName("accessToken")]
    public string AccessToken { get; init; } = string.Empty;

    [JsonPropertyName("refreshToken")]
    public string RefreshToken { get; init; } = string.Empty;

    [JsonPropertyName("expiresIn")]
    public int ExpiresIn { get; init; }

    public UserDto User { get; init; } = null!;
}
