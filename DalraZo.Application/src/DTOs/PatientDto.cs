/*
 * Patient shapes: a read DTO with snake_case keys on multi-word fields, and create and update
 * request bodies.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class PatientDto
{
    public int Id { get; init; }
    [JsonPropertyName("patient_code")]
    public string PatientCode { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public short? Age { get; init; }
    public string? Gender { get; init; }
    public string? Mobile { get; init; }
    public string? Address { get; init; }
    public string Status { get; init; } = string.Empty;
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }
    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Has no JsonPropertyName attributes, so its keys follow the serializer's naming policy rather
/// than the snake_case names on PatientDto.
/// </summary>
public sealed class CreatePatientRequest
{
    public string? PatientCode { get; init; }
    public string Name { get; init; } = string.Empty;
    public short? Age { get; init; }
    public string? Gender { get; init; }
    public string? Mobile { get; init; }
    public string? Address { get; init; }
    public string? Status { get; init; }
}

/// <summary>
/// Every field is nullable, including Name, which is non-null on create, so a body can carry any
/// subset of fields and absent ones bind as null.
/// </summary>
public sealed class UpdatePatientRequest
{
    public string? PatientCode { get; init; }
    public string? Name { get; init; }
    public short? Age { get; init; }
    public string? Gender { get; init; }
    public string? Mobile { get; init; }
    public string? Address { get; init; }
    public string? Status { get; init; }
}
