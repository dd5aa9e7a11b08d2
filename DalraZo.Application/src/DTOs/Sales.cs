/*
 * Defines the JSON shapes for sales: the sale header, its line items with nested product and batch
 * projections, its payments, and a brief customer projection. The header reuses PurchaseBranchDto
 * for its branch, so that type is shared with purchase invoice responses. Items and Payments are
 * left out of the JSON when null, while ItemCount is a separate figure on the header. Most other
 * fields use JsonPropertyName to get snake_case names.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Sale header returned to API consumers.</summary>
public sealed class SaleDto
{
    public int Id { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    /// <summary>
    /// CounterId, CustomerId and PrescriptionId are nullable, so a sale can be represented without
    /// a counter, a registered customer or a prescription.
    /// </summary>
    [JsonPropertyName("counter_id")]
    public int? CounterId { get; init; }

    [JsonPropertyName("customer_id")]
    public int? CustomerId { get; init; }

    [JsonPropertyName("prescription_id")]
    public int? PrescriptionId { get; init; }

    [JsonPropertyName("invoice_number")]
    public string InvoiceNumber { get; init; } = string.Empty;

    [JsonPropertyName("sale_date")]
    public DateOnly SaleDate { get; init; }

    /// <summary>
    /// CustomerName and CustomerMobile sit on the header itself, separate from the nested Customer
    /// projection. This lets a sale with no CustomerId still carry a name and mobile number.
    /// </summary>
    [JsonPropertyName("customer_name")]
    public string? CustomerName { get; init; }

    [JsonPropertyName("customer_mobile")]
    public string? CustomerMobile { get; init; }

    public decimal Subtotal { get; init; }

    [JsonPropertyName("discount_amount")]
    public decimal DiscountAmount { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    [JsonPropertyName("round_off")]
    public decimal RoundOff { get; init; }

    [JsonPropertyName("total_amount")]
    public decimal TotalAmount { get; init; }

    /// <summary>
    /// PaidAmount is a single header figure; the individual payment records appear separately in
    /// Payments.
    /// </summary>
    [JsonPropertyName("paid_amount")]
    public decimal PaidAmount { get; init; }

    /// <summary>
    /// Status is free text defaulting to empty, and CancelReason is nullable; this type does not
    /// tie the two together.
    /// </summary>
    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("cancel_reason")]
    public string? CancelReason { get; init; }

    public string? Remarks { get; init; }

    /// <summary>Brief branch projection embedded in sale responses.</summary>
    public PurchaseBranchDto? Branch { get; init; }

    /// <summary>Brief customer projection embedded in sale responses.</summary>
    public SaleCustomerDto? Customer { get; init; }

    /// <summary>Brief prescription projection embedded in sale responses.</summary>
    public SalePrescriptionSummaryDto? Prescription { get; init; }

    /// <summary>Item count projection populated by the list endpoint.</summary>
    [JsonPropertyName("item_count")]
    public int? ItemCount { get; init; }

    /// <summary>Sale items, included only on the detail endpoint.</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<SaleItemDto>? Items { get; init; }

    /// <summary>Sale payments, included only on the detail endpoint.</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<SalePaymentDto>? Payments { get; init; }
}

/// <summary>Sale line item returned to API consumers.</summary>
public sealed class SaleItemDto
{
    public int Id { get; init; }

    [JsonPropertyName("sale_id")]
    public int SaleId { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    /// <summary>
    /// BatchId is nullable, unlike on purchase invoice lines, so a sale line may have no batch id.
    /// </summary>
    [JsonPropertyName("batch_id")]
    public int? BatchId { get; init; }

    /// <summary>
    /// Quantity is a decimal, so fractional quantities can be carried.
    /// </summary>
    public decimal Quantity { get; init; }

    public decimal Mrp { get; init; }

    /// <summary>
    /// The line carries Mrp and SellingRate separately, together with a discount percentage and a
    /// discount amount; none of these is derived from another in this type.
    /// </summary>
    [JsonPropertyName("selling_rate")]
    public decimal SellingRate { get; init; }

    [JsonPropertyName("discount_percent")]
    public decimal DiscountPercent { get; init; }

    [JsonPropertyName("discount_amount")]
    public decimal DiscountAmount { get; init; }

    [JsonPropertyName("gst_rate")]
    public decimal GstRate { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    [JsonPropertyName("line_total")]
    public decimal LineTotal { get; init; }

    /// <summary>Brief product projection embedded in item responses.</summary>
    public InventoryProductDto? Product { get; init; }

    /// <summary>Brief batch projection embedded in item responses.</summary>
    public SaleItemBatchDto? Batch { get; init; }
}

/// <summary>Brief batch projection embedded in sale item responses.</summary>
public sealed class SaleItemBatchDto
{
    /// <summary>
    /// The batch carries its own ProductId and BranchId, separate from the ids on the sale item and
    /// on the sale header.
    /// </summary>
    public int Id { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;

    [JsonPropertyName("manufacturing_date")]
    public DateOnly? ManufacturingDate { get; init; }

    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }

    [JsonPropertyName("purchase_rate")]
    public decimal PurchaseRate { get; init; }

    [JsonPropertyName("landing_rate")]
    public decimal? LandingRate { get; init; }

    public decimal Mrp { get; init; }

    [JsonPropertyName("selling_rate")]
    public decimal SellingRate { get; init; }

    /// <summary>
    /// This Quantity belongs to the batch itself and is distinct from the sale line's Quantity.
    /// </summary>
    public decimal Quantity { get; init; }

    /// <summary>
    /// SupplierId is nullable, so a batch may have no supplier recorded.
    /// </summary>
    [JsonPropertyName("supplier_id")]
    public int? SupplierId { get; init; }

    public string Status { get; init; } = string.Empty;
}

/// <summary>Sale payment returned to API consumers.</summary>
public sealed class SalePaymentDto
{
    public int Id { get; init; }

    [JsonPropertyName("sale_id")]
    public int SaleId { get; init; }

    /// <summary>
    /// PaymentMethod is free text with an empty default. ReferenceNumber is optional, while
    /// PaymentDate always holds a value.
    /// </summary>
    [JsonPropertyName("payment_method")]
    public string PaymentMethod { get; init; } = string.Empty;

    public decimal Amount { get; init; }

    [JsonPropertyName("reference_number")]
    public string? ReferenceNumber { get; init; }

    [JsonPropertyName("payment_date")]
    public DateOnly PaymentDate { get; init; }
}

/// <summary>Brief customer projection embedded in sale responses.</summary>
public sealed class SaleCustomerDto
{
    /// <summary>
    /// Mirrors the address and credit fields of PurchaseSupplierDto but has no contact person or
    /// drug licence number.
    /// </summary>
    public int Id { get; init; }

    [JsonPropertyName("customer_code")]
    public string CustomerCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Mobile { get; init; }

    public string? Email { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Gstin { get; init; }

    /// <summary>
    /// The credit fields are non-nullable and read as zero when unset.
    /// </summary>
    [JsonPropertyName("credit_limit")]
    public decimal CreditLimit { get; init; }

    [JsonPropertyName("credit_days")]
    public int CreditDays { get; init; }

    [JsonPropertyName("opening_balance")]
    public decimal OpeningBalance { get; init; }

    public string Status { get; init; } = string.Empty;
}
