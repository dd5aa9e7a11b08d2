namespace DalraZo.Application.DTOs;

/// <summary>
/// Keeps the HTTP status and the unparsed body together.
/// </summary>
public sealed record UpdateManifestResponse(int StatusCode, string RawBody);

/// <summary>
/// PackageUrl and PackageSha256 may be null, and AllowDowngrade states whether an older version may
/// be installed.
/// </summary>
public sealed record UpdateManifestPayload(
    int ManifestVersion,
    string Product,
    string Version,
    string MinimumVersion,
    string Platform,
    DateTimeOffset ReleaseDate,
    string? PackageUrl,
    string? PackageSha256,
    long PackageSize,
    string DatabaseSchemaVersion,
    string? ReleaseNotes,
    bool AllowDowngrade);

/// <summary>Outcome of checking the update server for a newer release.</summary>
public sealed record UpdateCheckResult;

/// <summary>Outcome of downloading the package a manifest describes.</summary>
public sealed record UpdateDownloadResult;
