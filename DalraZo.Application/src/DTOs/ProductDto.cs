/*
 * Product shapes: a read DTO with snake_case keys that nests manufacturer, category and schedule
 * objects beside their ids, and a create request whose fields are mostly nullable. The read DTO
 * holds GstRate, PrescriptionRequired and Status as non-null values, and the request leaves each
 * of them optional.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class ProductDto
{
    public int Id { get; init; }
    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    [JsonPropertyName("generic_name")]
    public string? GenericName { get; init; }
    [JsonPropertyName("brand_name")]
    public string? BrandName { get; init; }
    /// <summary>
    /// The id and the nested object are separate nullable properties, so either can appear in a
    /// payload without the other.
    /// </summary>
    [JsonPropertyName("manufacturer_id")]
    public int? ManufacturerId { get; init; }
    public ManufacturerDto? Manufacturer { get; init; }
    public string? Composition { get; init; }
    [JsonPropertyName("category_id")]
    public int? CategoryId { get; init; }
    public ProductCategoryDto? Category { get; init; }
    [JsonPropertyName("therapeutic_category")]
    public string? TherapeuticCategory { get; init; }
    [JsonPropertyName("dosage_form")]
    public string? DosageForm { get; init; }
    public string? Strength { get; init; }
    [JsonPropertyName("pack_size")]
    public string? PackSize { get; init; }
    public string? Unit { get; init; }
    [JsonPropertyName("hsn_code")]
    public string? HsnCode { get; init; }
    /// <summary>
    /// Non-nullable, so an unset rate reads as 0 rather than null.
    /// </summary>
    [JsonPropertyName("gst_rate")]
    public decimal GstRate { get; init; }
    [JsonPropertyName("schedule_id")]
    public int? ScheduleId { get; init; }
    public DrugScheduleDto? Schedule { get; init; }
    /// <summary>
    /// Plain bool, false when not set.
    /// </summary>
    [JsonPropertyName("prescription_required")]
    public bool PrescriptionRequired { get; init; }
    [JsonPropertyName("default_mrp")]
    public decimal? DefaultMrp { get; init; }
    [JsonPropertyName("default_selling_price")]
    public decimal? DefaultSellingPrice { get; init; }
    /// <summary>
    /// Stock thresholds are decimal?, so fractional quantities such as 2.5 fit and an unset
    /// threshold stays null.
    /// </summary>
    [JsonPropertyName("min_stock")]
    public decimal? MinStock { get; init; }
    [JsonPropertyName("max_stock")]
    public decimal? MaxStock { get; init; }
    [JsonPropertyName("reorder_level")]
    public decimal? ReorderLevel { get; init; }
    [JsonPropertyName("rack_location")]
    public string? RackLocation { get; init; }
    public string? Barcode { get; init; }
    public string Status { get; init; } = string.Empty;
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }
    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Has no JsonPropertyName attributes, so its keys follow the serializer's naming policy, not the
/// snake_case names on ProductDto.
/// </summary>
public sealed class CreateProductRequest
{
    public string? ProductCode { get; init; }
    /// <summary>
    /// Name is the only non-nullable string here; it is empty when the body leaves it out.
    /// </summary>
    public string Name { get; init; } = string.Empty;
    public string? GenericName { get; init; }
    public string? BrandName { get; init; }
    public int? ManufacturerId { get; init; }
    public string? Composition { get; init; }
    public int? CategoryId { get; init; }
    public string? TherapeuticCategory { get; init; }
    public string? DosageForm { get; init; }
    public string? Strength { get; init; }
    public string? PackSize { get; init; }
    public string? Unit { get; init; }
    public string? HsnCode { get; init; }
    /// <summary>
    /// Nullable here but non-null on ProductDto; a request without it binds null.
    /// </summary>
    public decimal? GstRate { get; init; }
    public int? ScheduleId { get; init; }
    /// <summary>
    /// bool? keeps three states: true, false and not supplied.
    /// </summary>
    public bool? PrescriptionRequired { get; init; }
    public decimal? DefaultMrp { get; init; }
    public decimal? DefaultSellingPrice { get; init; }
    public decimal? MinStock { get; init; }
    public decimal? MaxStock { get; init; }
    public decimal? ReorderLevel { get; init; }
    public string? RackLocation { get; init; }
    public string? Barcode { get; init; }
    public string? Status { get; init; }
}
