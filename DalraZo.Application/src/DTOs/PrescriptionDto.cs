/*
 * Prescription shapes: a read DTO that may nest its item lines, an item DTO, and create and update
 * bodies that send an image as base64 text with a filename. The read side has only a HasImage
 * flag, with no image content. Patient and doctor each appear as a nullable id next to non-null
 * name strings, so names are carried even when no id is set.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class PrescriptionDto
{
    public int Id { get; init; }
    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }
    [JsonPropertyName("prescription_code")]
    public string PrescriptionCode { get; init; } = string.Empty;
    [JsonPropertyName("prescription_number")]
    public string? PrescriptionNumber { get; init; }
    [JsonPropertyName("prescription_date")]
    public DateOnly PrescriptionDate { get; init; }
    /// <summary>
    /// Nullable id beside a required name string, so a patient can be named without an id.
    /// </summary>
    [JsonPropertyName("patient_id")]
    public int? PatientId { get; init; }
    [JsonPropertyName("patient_name")]
    public string PatientName { get; init; } = string.Empty;
    [JsonPropertyName("patient_age")]
    public short? PatientAge { get; init; }
    [JsonPropertyName("patient_gender")]
    public string? PatientGender { get; init; }
    [JsonPropertyName("doctor_id")]
    public int? DoctorId { get; init; }
    [JsonPropertyName("doctor_name")]
    public string DoctorName { get; init; } = string.Empty;
    [JsonPropertyName("doctor_registration_number")]
    public string? DoctorRegistrationNumber { get; init; }
    [JsonPropertyName("has_image")]
    public bool HasImage { get; init; }
    public string? Notes { get; init; }
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }
    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }

    /// <summary>
    /// WhenWritingNull drops the items key from output when Items is null, so a response can leave
    /// its lines out entirely instead of sending null.
    /// </summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<PrescriptionItemDto>? Items { get; init; }
}

public sealed class PrescriptionItemDto
{
    public int Id { get; init; }
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }
    public string? Dosage { get; init; }
    public string? Frequency { get; init; }
    public string? Duration { get; init; }
    /// <summary>
    /// Nullable, so an item line can leave out a quantity.
    /// </summary>
    public decimal? Quantity { get; init; }
    public string? Instructions { get; init; }
}

public sealed class PrescriptionItemRequest
{
    public int ProductId { get; init; }
    public string? Dosage { get; init; }
    public string? Frequency { get; init; }
    public string? Duration { get; init; }
    public decimal? Quantity { get; init; }
    public string? Instructions { get; init; }
}

public sealed class CreatePrescriptionRequest
{
    public int BranchId { get; init; }
    public string? PrescriptionNumber { get; init; }
    /// <summary>
    /// Non-nullable DateOnly: if the body leaves it out, it binds as the default, 0001-01-01.
    /// </summary>
    public DateOnly PrescriptionDate { get; init; }
    public int? PatientId { get; init; }
    public string? PatientName { get; init; }
    public short? PatientAge { get; init; }
    public string? PatientGender { get; init; }
    public int? DoctorId { get; init; }
    public string? DoctorName { get; init; }
    public string? DoctorRegistrationNumber { get; init; }
    public string? Notes { get; init; }
    public string? ImageBase64 { get; init; }
    public string? ImageFilename { get; init; }
    public IReadOnlyList<PrescriptionItemRequest>? Items { get; init; }
}

/// <summary>
/// Has no BranchId, and every field, PrescriptionDate included, is nullable, so a body can carry
/// any subset of fields.
/// </summary>
public sealed class UpdatePrescriptionRequest
{
    public string? PrescriptionNumber { get; init; }
    public DateOnly? PrescriptionDate { get; init; }
    public int? PatientId { get; init; }
    public string? PatientName { get; init; }
    public short? PatientAge { get; init; }
    public string? PatientGender { get; init; }
    public int? DoctorId { get; init; }
    public string? DoctorName { get; init; }
    public string? DoctorRegistrationNumber { get; init; }
    public string? Notes { get; init; }
    public string? ImageBase64 { get; init; }
    public string? ImageFilename { get; init; }
    /// <summary>
    /// A missing key binds Items as null, while [] binds an empty list, so the two arrive as
    /// different values.
    /// </summary>
    public IReadOnlyList<PrescriptionItemRequest>? Items { get; init; }
}
