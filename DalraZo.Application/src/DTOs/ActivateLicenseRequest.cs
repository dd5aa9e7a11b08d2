/*
 * Binds one license key from the JSON key license_key; it is null until set.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class ActivateLicenseRequest
{
    [JsonPropertyName("license_key")]
    public string LicenseKey { get; init; } = null!;
}
