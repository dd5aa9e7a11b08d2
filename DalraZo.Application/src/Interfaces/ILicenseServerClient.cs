using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Client for the external license server (licensing-framework spec §1/§3) — the single
/// place in the backend that knows license-server request/response field names, so
/// <see cref="ILicenseService"/> depends on this abstraction and never on raw HTTP/JSON.
/// </summary>
public interface ILicenseServerClient
{
    /// <summary>
    /// Every outcome, success or refusal, comes back as a LicenseServerResponse, so the caller
    /// never parses HTTP or JSON.
    /// </summary>
    Task<LicenseServerResponse> ActivateAsync(LicenseActivationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Validation uses the same response shape as activation, so one mapping serves both.
    /// </summary>
    Task<LicenseServerResponse> ValidateAsync(LicenseValidationRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// Fetches the license server's currently-signing public key (ADR-0032 — the server-side
    /// <c>GET /public-keys</c> endpoint).
    /// </summary>
    Task<LicenseServerResponse> FetchPublicKeysAsync(CancellationToken cancellationToken = default);
}
