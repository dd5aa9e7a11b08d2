using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Activation, skew-guarded offline validation, and entitlement checks for the currently
/// installed license (licensing-framework spec §3). <see cref="GetStatusAsync"/> is the single
/// source of truth for usage/module enforcement — the ONLY place those rules live.
/// </summary>
public interface ILicenseService
{
    /// <summary>Computes status offline, re-verifying every persisted local artifact's signature on every call.</summary>
    Task<LicenseStatusDto> GetStatusAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Needs the license server to succeed; GetStatusAsync afterwards re-checks the stored
    /// artifacts offline.
    /// </summary>
    Task<LicenseStatusDto> ActivateAsync(string licenseKey, CancellationToken cancellationToken = default);

    /// <summary>
    /// Revalidates the installed license online; between calls status comes from GetStatusAsync
    /// offline.
    /// </summary>
    Task<LicenseStatusDto> ValidateAsync(CancellationToken cancellationToken = default);
}
