/*
 * Shapes a damaged-stock report as a list of rows, each naming a product and batch with quantity,
 * rate, value and reason, plus one totals object. Multi-word properties get snake_case JSON keys
 * by attribute.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class DamagedStockRowDto
{
    public int Id { get; init; }
    [JsonPropertyName("transaction_date")]
    public DateOnly TransactionDate { get; init; }
    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;
    [JsonPropertyName("product_name")]
    public string ProductName { get; init; } = string.Empty;
    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }
    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }
    public decimal Quantity { get; init; }
    public decimal Rate { get; init; }
    /// <summary>
    /// Value is its own field; nothing in this type ties it to Quantity times Rate.
    /// </summary>
    public decimal Value { get; init; }
    public string? Reason { get; init; }
}

public sealed class DamagedStockReportDto
{
    public IReadOnlyList<DamagedStockRowDto> Items { get; init; } = Array.Empty<DamagedStockRowDto>();
    /// <summary>
    /// default! only silences the nullable warning; Totals stays null until it is assigned.
    /// </summary>
    public StockValueTotalsDto Totals { get; init; } = default!;
}
