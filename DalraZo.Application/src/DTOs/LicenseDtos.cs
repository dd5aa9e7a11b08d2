/*
 * Carries license data: the status sent to clients with its nested limits, plus the activation and
 * validation requests and a reply record that holds a status code and raw body. The three records
 * are positional, so they compare by value and their properties are set once at construction.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class LicenseStatusDto
{
    /// <summary>
    /// Defaults to NOT_ACTIVATED, so a status built without setting it reports that value.
    /// </summary>
    public string Status { get; init; } = "NOT_ACTIVATED";

    [JsonPropertyName("is_restricted")]
    public bool IsRestricted { get; init; }

    public string? Detail { get; init; }

    [JsonPropertyName("device_id")]
    public string? DeviceId { get; init; }

    [JsonPropertyName("installation_id")]
    public string InstallationId { get; init; } = string.Empty;

    [JsonPropertyName("activation_id")]
    public long? ActivationId { get; init; }

    [JsonPropertyName("license_id")]
    public string? LicenseId { get; init; }

    public string? Product { get; init; }

    public string? Edition { get; init; }

    [JsonPropertyName("customer_id")]
    public string? CustomerId { get; init; }

    [JsonPropertyName("starts_at")]
    public string? StartsAt { get; init; }

    [JsonPropertyName("expires_at")]
    public string? ExpiresAt { get; init; }

    /// <summary>
    /// Limits and each limit inside it are nullable, so a missing value reads as null, not zero.
    /// </summary>
    public LicenseLimitsDto? Limits { get; init; }

    /// <summary>
    /// Defaults to an empty array, so an unset list serializes as [] rather than null.
    /// </summary>
    public IReadOnlyList<string> Features { get; init; } = Array.Empty<string>();

    [JsonPropertyName("grace_period_days")]
    public int GracePeriodDays { get; init; }

    [JsonPropertyName("last_activated_at")]
    public DateTime? LastActivatedAt { get; init; }

    [JsonPropertyName("last_validated_at")]
    public DateTime? LastValidatedAt { get; init; }

    [JsonPropertyName("last_validate_error")]
    public string? LastValidateError { get; init; }
}

public sealed class LicenseLimitsDto
{
    public int? Branches { get; init; }
    public int? Users { get; init; }
    public int? Counters { get; init; }
    public int? Devices { get; init; }
}

public sealed record LicenseActivationRequest(string LicenseKey, string ProductCode, string InstallationId, string DeviceId, string DeviceName);

public sealed record LicenseValidationRequest(string InstallationId, string DeviceId, string LicenseKey);

/// <summary>
/// Keeps the body as an unparsed string alongside the HTTP status code.
/// </summary>
public sealed record LicenseServerResponse(int StatusCode, string RawBody);
