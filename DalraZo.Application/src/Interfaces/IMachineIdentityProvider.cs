namespace DalraZo.Application.Interfaces;

/// <summary>
/// Business identity and device fingerprint resolved from <b>machine-identity.dat</b>, which
/// the Inno Setup installer generated at install time (licensing-framework spec §3) — the
/// frozen contract input #6: the DB license site has no Business ID/Device ID concept, so
/// both values are resolved here and stored on <c>license_info</c> at activation.
/// </summary>
public interface IMachineIdentityProvider
{
    /// <summary>
    /// Read from the installer-generated file and not derived from the database, which has no such
    /// concept.
    /// </summary>
    Task<string> GetInstallationIdAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Stored on license_info at activation, so it should stay stable for the life of the
    /// installation.
    /// </summary>
    Task<string> GetDeviceIdAsync(CancellationToken cancellationToken = default);
}
