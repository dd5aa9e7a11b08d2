using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>Staff login, session refresh, and logout. Self-service profile/password live on the controller.</summary>
public interface IAuthenticationService
{
    /// <summary>
    /// Authenticate with a username or email plus password. Returns <see cref="LoginOutcome.Success"/>
    /// with a session, or a failure outcome <b>before</b> any session is created.
    /// The failure outcomes are returned rather than thrown so the locked-account response can
    /// carry extra data (remaining lock time).
    /// </summary>
    Task<LoginResultDto> LoginAsync(string identifier, string password, string? deviceLabel, string? ipAddress, CancellationToken cancellationToken = default);

    /// <summary>Rotate a refresh token into a fresh token pair + access token (refresh-token single-use rotation).</summary>
    Task<LoginResultDto> RefreshAsync(string refreshToken, string? deviceLabel, CancellationToken cancellationToken = default);

    /// <summary>Revoke the session behind the given refresh token. Idempotent — an unknown/expired token is not an error.</summary>
    Task LogoutAsync(string? refreshToken, CancellationToken cancellationToken = default);

    /// <summary>
    /// Revoke every refresh session for one account — "Logout All Devices".
    /// Idempotent; an account with no live sessions is not an error.
    /// </summary>
    Task LogoutAllSessionsAsync(int userId, CancellationToken cancellationToken = default);
}
