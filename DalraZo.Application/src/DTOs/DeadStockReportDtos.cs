/*
 * Shapes a dead-stock report as rows keyed by product and branch ids, each with batch count, total
 * quantity, stock flags, stock value and days without a sale, plus a count and an estimated value
 * total. Product and Branch reuse the current-stock DTO types, so these rows nest the same product
 * and branch shape.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class DeadStockRowDto
{
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }
    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }
    /// <summary>
    /// Declared non-null with default!, yet these nested objects stay null until set.
    /// </summary>
    public CurrentStockProductDto Product { get; init; } = default!;
    public CurrentStockBranchDto Branch { get; init; } = default!;
    [JsonPropertyName("batch_count")]
    public int BatchCount { get; init; }
    [JsonPropertyName("total_quantity")]
    public decimal TotalQuantity { get; init; }
    [JsonPropertyName("is_low_stock")]
    public bool IsLowStock { get; init; }
    [JsonPropertyName("is_out_of_stock")]
    public bool IsOutOfStock { get; init; }
    [JsonPropertyName("stock_value")]
    public decimal StockValue { get; init; }
    [JsonPropertyName("no_sale_since_days")]
    public int NoSaleSinceDays { get; init; }
}

public sealed class DeadStockTotalsDto
{
    public int Count { get; init; }
    [JsonPropertyName("estimated_value")]
    public decimal EstimatedValue { get; init; }
}

public sealed class DeadStockReportDto
{
    public IReadOnlyList<DeadStockRowDto> Items { get; init; } = Array.Empty<DeadStockRowDto>();
    public DeadStockTotalsDto Totals { get; init; } = default!;
}
