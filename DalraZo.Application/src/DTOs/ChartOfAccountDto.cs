/*
 * Carries one chart-of-accounts record as JSON. Flag and audit properties get snake_case names
 * from JsonPropertyName, and the rest follow the serializer's default naming.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class ChartOfAccountDto
{
    public int Id { get; init; }

    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string Type { get; init; } = string.Empty;

    [JsonPropertyName("is_system")]
    public bool IsSystem { get; init; }

    public string Status { get; init; } = string.Empty;

    /// <summary>
    /// These fields are nullable, so a record can be sent with no creator or updater id.
    /// </summary>
    [JsonPropertyName("created_by")]
    public int? CreatedBy { get; init; }

    [JsonPropertyName("updated_by")]
    public int? UpdatedBy { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}
