/*
 * Shapes product movement rows, each a product reference with the quantity sold, the number of
 * lines and the window length in days.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class MovementProductRefDto
{
    public int Id { get; init; }
    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string? Unit { get; init; }
}

public sealed class ProductMovementRowDto
{
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }
    public MovementProductRefDto Product { get; init; } = default!;
    [JsonPropertyName("quantity_sold")]
    public decimal QuantitySold { get; init; }
    [JsonPropertyName("line_count")]
    public int LineCount { get; init; }
    [JsonPropertyName("window_days")]
    public int WindowDays { get; init; }
}
