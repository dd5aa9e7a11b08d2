/*
 * Declares the JSON shapes for inventory batches, stock levels, expiry summaries, the stock
 * ledger, manual adjustments and branch transfers. Every property is init-only, so an object
 * initializer or System.Text.Json fills each instance once and nothing changes it afterwards.
 * JsonPropertyName attributes fix the snake_case keys. Properties without one use whatever naming
 * policy the serializer options apply. Larger shapes nest smaller ones: BatchDto embeds a product
 * and a supplier, CurrentStockRowDto embeds product and branch summaries, and the two report types
 * pair a totals object with a list of rows.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>
/// Full product record nested in batch and ledger rows. The non-nullable strings start empty, so a
/// payload that omits product_code, Name or Status still yields non-null values.
/// </summary>
public sealed class InventoryProductDto
{
    public int Id { get; init; }

    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("generic_name")]
    public string? GenericName { get; init; }

    [JsonPropertyName("brand_name")]
    public string? BrandName { get; init; }

    [JsonPropertyName("manufacturer_id")]
    public int? ManufacturerId { get; init; }

    public string? Composition { get; init; }

    [JsonPropertyName("category_id")]
    public int? CategoryId { get; init; }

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
    /// GstRate is a non-nullable decimal, so a missing gst_rate reads as 0 rather than null, unlike
    /// the nullable prices and stock thresholds below.
    /// </summary>
    [JsonPropertyName("gst_rate")]
    public decimal GstRate { get; init; }

    [JsonPropertyName("schedule_id")]
    public int? ScheduleId { get; init; }

    [JsonPropertyName("prescription_required")]
    public bool PrescriptionRequired { get; init; }

    [JsonPropertyName("default_mrp")]
    public decimal? DefaultMrp { get; init; }

    [JsonPropertyName("default_selling_price")]
    public decimal? DefaultSellingPrice { get; init; }

    /// <summary>
    /// The three stock thresholds are nullable, so a missing threshold stays null and can be told
    /// apart from an explicit 0.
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
/// One batch of a product at one branch, with its rates, quantity and an optional nested product
/// and supplier. Product and Supplier are nullable, so a batch can be sent with only the product_id
/// and supplier_id keys.
/// </summary>
public sealed class BatchDto
{
    public int Id { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;

    [JsonPropertyName("manufacturing_date")]
    public DateOnly? ManufacturingDate { get; init; }

    /// <summary>
    /// ExpiryDate is required while ManufacturingDate is optional. If a producer leaves ExpiryDate
    /// unset, it holds DateOnly's default of 0001-01-01, which compares earlier than any real date.
    /// </summary>
    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }

    /// <summary>
    /// PurchaseRate, Mrp and SellingRate are required decimals that default to 0, while LandingRate
    /// is nullable. Decimal keeps amounts such as 12.10 exact instead of approximating them in
    /// binary floating point.
    /// </summary>
    [JsonPropertyName("purchase_rate")]
    public decimal PurchaseRate { get; init; }

    [JsonPropertyName("landing_rate")]
    public decimal? LandingRate { get; init; }

    public decimal Mrp { get; init; }

    [JsonPropertyName("selling_rate")]
    public decimal SellingRate { get; init; }

    /// <summary>
    /// Quantity is a decimal, so fractional amounts such as 2.5 can be carried.
    /// </summary>
    public decimal Quantity { get; init; }

    [JsonPropertyName("supplier_id")]
    public int? SupplierId { get; init; }

    public string Status { get; init; } = string.Empty;

    public InventoryProductDto? Product { get; init; }

    public PurchaseSupplierDto? Supplier { get; init; }

    /// <summary>
    /// StockValue and ExpiryBucket are carried as plain values; this type does not compute them
    /// from Quantity, the rates or ExpiryDate.
    /// </summary>
    [JsonPropertyName("stock_value")]
    public decimal StockValue { get; init; }

    [JsonPropertyName("expiry_bucket")]
    public string ExpiryBucket { get; init; } = string.Empty;
}

/// <summary>
/// One product-and-branch aggregate across its batches. IsLowStock and IsOutOfStock are independent
/// flags set by the producer, and nothing here ties them to TotalQuantity or to the product's
/// thresholds.
/// </summary>
public sealed class CurrentStockRowDto
{
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    public CurrentStockProductDto? Product { get; init; }

    public CurrentStockBranchDto? Branch { get; init; }

    [JsonPropertyName("batch_count")]
    public int BatchCount { get; init; }

    [JsonPropertyName("total_quantity")]
    public decimal TotalQuantity { get; init; }

    [JsonPropertyName("is_low_stock")]
    public bool IsLowStock { get; init; }

    [JsonPropertyName("is_out_of_stock")]
    public bool IsOutOfStock { get; init; }
}

/// <summary>
/// Slim product view carrying only identity, unit and the MinStock, MaxStock and ReorderLevel
/// thresholds, all nullable as in InventoryProductDto.
/// </summary>
public sealed class CurrentStockProductDto
{
    public int Id { get; init; }

    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Unit { get; init; }

    [JsonPropertyName("min_stock")]
    public decimal? MinStock { get; init; }

    [JsonPropertyName("max_stock")]
    public decimal? MaxStock { get; init; }

    [JsonPropertyName("reorder_level")]
    public decimal? ReorderLevel { get; init; }
}

public sealed class CurrentStockBranchDto
{
    public int Id { get; init; }

    public string? Name { get; init; }
}

/// <summary>
/// Aggregate for one expiry bucket. Bucket is a plain string, so this type does not fix the set of
/// bucket names.
/// </summary>
public sealed class ExpirySummaryRowDto
{
    public string Bucket { get; init; } = string.Empty;

    [JsonPropertyName("batch_count")]
    public int BatchCount { get; init; }

    public decimal Quantity { get; init; }

    [JsonPropertyName("estimated_value")]
    public decimal EstimatedValue { get; init; }
}

/// <summary>
/// One stock ledger movement. Inflow and outflow are separate non-nullable decimals rather than one
/// signed amount, so both keys are always written and an unset side reads as 0.
/// </summary>
public sealed class StockTransactionDto
{
    public int Id { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    [JsonPropertyName("batch_id")]
    public int BatchId { get; init; }

    [JsonPropertyName("transaction_type")]
    public string TransactionType { get; init; } = string.Empty;

    [JsonPropertyName("reference_type")]
    public string? ReferenceType { get; init; }

    [JsonPropertyName("reference_id")]
    public int? ReferenceId { get; init; }

    [JsonPropertyName("quantity_in")]
    public decimal QuantityIn { get; init; }

    [JsonPropertyName("quantity_out")]
    public decimal QuantityOut { get; init; }

    public decimal? Rate { get; init; }

    public decimal? Value { get; init; }

    /// <summary>
    /// TransactionDate is a DateOnly, so a ledger row carries a calendar day with no time of day.
    /// </summary>
    [JsonPropertyName("transaction_date")]
    public DateOnly TransactionDate { get; init; }

    [JsonPropertyName("user_id")]
    public int? UserId { get; init; }

    public string? Remarks { get; init; }

    public InventoryProductDto? Product { get; init; }

    /// <summary>
    /// Batch nests the small StockLedgerBatchDto rather than a full BatchDto, giving only the batch
    /// id, number and expiry.
    /// </summary>
    public StockLedgerBatchDto? Batch { get; init; }
}

public sealed class StockLedgerBatchDto
{
    public int Id { get; init; }

    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;

    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }
}

/// <summary>
/// Manual stock change against one batch. BatchId is non-nullable and reads 0 if omitted, while
/// BranchId, Reason, Date and Type are nullable. QuantityChange is a single decimal amount.
/// </summary>
public sealed class AdjustStockRequest
{
    [JsonPropertyName("branch_id")]
    public int? BranchId { get; init; }

    [JsonPropertyName("batch_id")]
    public int BatchId { get; init; }

    [JsonPropertyName("quantity_change")]
    public decimal QuantityChange { get; init; }

    public string? Reason { get; init; }

    public DateOnly? Date { get; init; }

    public string? Type { get; init; }
}

/// <summary>
/// One transfer line: the product, the source batch to draw Quantity from, and no destination
/// batch.
/// </summary>
public sealed class TransferStockItemRequest
{
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    [JsonPropertyName("from_batch_id")]
    public int FromBatchId { get; init; }

    public decimal Quantity { get; init; }
}

/// <summary>
/// Transfer between two branches. Items defaults to an empty array, so a payload without items
/// gives an empty list rather than null.
/// </summary>
public sealed class TransferStockRequest
{
    [JsonPropertyName("from_branch_id")]
    public int FromBranchId { get; init; }

    [JsonPropertyName("to_branch_id")]
    public int ToBranchId { get; init; }

    /// <summary>
    /// TransferDate is optional in the request but non-nullable in StockTransferResultDto, so the
    /// result always carries some date.
    /// </summary>
    [JsonPropertyName("transfer_date")]
    public DateOnly? TransferDate { get; init; }

    public string? Remarks { get; init; }

    public IReadOnlyList<TransferStockItemRequest> Items { get; init; } = Array.Empty<TransferStockItemRequest>();
}

public sealed class StockTransferResultDto
{
    public int Id { get; init; }

    [JsonPropertyName("from_branch_id")]
    public int FromBranchId { get; init; }

    [JsonPropertyName("to_branch_id")]
    public int ToBranchId { get; init; }

    [JsonPropertyName("transfer_date")]
    public DateOnly TransferDate { get; init; }
}

/// <summary>
/// Totals is initialised with null! only to silence the nullable warning; it stays null until the
/// creator assigns it.
/// </summary>
public sealed class StockLevelReportDto
{
    public StockLevelTotalsDto Totals { get; init; } = null!;

    public IReadOnlyList<CurrentStockRowDto> Items { get; init; } = Array.Empty<CurrentStockRowDto>();
}

public sealed class StockLevelTotalsDto
{
    public int Count { get; init; }
}

/// <summary>
/// Expired-stock report: full BatchDto rows plus totals for count, quantity and estimated value.
/// </summary>
public sealed class ExpiredStockReportDto
{
    public StockValueTotalsDto Totals { get; init; } = null!;

    public IReadOnlyList<BatchDto> Items { get; init; } = Array.Empty<BatchDto>();
}

public sealed class StockValueTotalsDto
{
    public int Count { get; init; }

    public decimal Quantity { get; init; }

    [JsonPropertyName("estimated_value")]
    public decimal EstimatedValue { get; init; }
}
