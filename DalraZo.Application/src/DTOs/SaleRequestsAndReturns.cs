/*
 * Defines the JSON shapes for point-of-sale work: holding and completing a sale with its line
 * items and payments, finalizing, recording a payment, cancelling, previewing a line, creating and
 * reading returns, and creating, updating and reading suppliers. Every member is init-only, so its
 * value is fixed once the object is built or deserialized. JsonPropertyName attributes give
 * snake_case wire names, and members without one take their name from the serializer's naming
 * policy. Request types mostly use nullable members so a client can leave fields out, while the
 * read models default strings and lists to empty values instead of null.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>
/// Compact view of a prescription for a sale; it carries no image data, only the has_image flag.
/// </summary>
public sealed class SalePrescriptionSummaryDto
{
    public int Id { get; init; }
    [JsonPropertyName("prescription_code")] public string PrescriptionCode { get; init; } = string.Empty;
    [JsonPropertyName("patient_name")] public string PatientName { get; init; } = string.Empty;
    [JsonPropertyName("doctor_name")] public string DoctorName { get; init; } = string.Empty;
    [JsonPropertyName("prescription_date")] public DateOnly PrescriptionDate { get; init; }
    [JsonPropertyName("has_image")] public bool HasImage { get; init; }
}

/// <summary>
/// One line of a sale request. ProductId is a plain int, so it reads as 0 when omitted, while the
/// batch, the rate and both discount forms are nullable and can each be left out.
/// </summary>
public sealed class CreateSaleItemRequest
{
    [JsonPropertyName("product_id")] public int ProductId { get; init; }
    [JsonPropertyName("batch_id")] public int? BatchId { get; init; }
    /// <summary>
    /// Has no attribute, so its wire name follows the serializer's naming policy; as a decimal it
    /// can hold fractional quantities.
    /// </summary>
    public decimal Quantity { get; init; }
    [JsonPropertyName("selling_rate")] public decimal? SellingRate { get; init; }
    [JsonPropertyName("discount_percent")] public decimal? DiscountPercent { get; init; }
    [JsonPropertyName("discount_amount")] public decimal? DiscountAmount { get; init; }
}

/// <summary>
/// Not sealed because CompleteSaleRequest extends it, so code that takes a HoldSaleRequest also
/// accepts a CompleteSaleRequest and reads the same fields from it.
/// </summary>
public class HoldSaleRequest
{
    [JsonPropertyName("branch_id")] public int BranchId { get; init; }
    [JsonPropertyName("counter_id")] public int? CounterId { get; init; }
    [JsonPropertyName("customer_id")] public int? CustomerId { get; init; }
    [JsonPropertyName("prescription_id")] public int? PrescriptionId { get; init; }
    /// <summary>
    /// Nullable so the date can be omitted; DateOnly holds a calendar date with no time or offset.
    /// </summary>
    [JsonPropertyName("sale_date")] public DateOnly? SaleDate { get; init; }
    /// <summary>
    /// These free-text customer fields are independent of CustomerId: both, either or neither may
    /// be set.
    /// </summary>
    [JsonPropertyName("customer_name")] public string? CustomerName { get; init; }
    [JsonPropertyName("customer_mobile")] public string? CustomerMobile { get; init; }
    [JsonPropertyName("round_off")] public decimal? RoundOff { get; init; }
    public string? Remarks { get; init; }
    /// <summary>
    /// Defaults to an empty array, so when the JSON omits items the list is empty rather than null.
    /// </summary>
    public IReadOnlyList<CreateSaleItemRequest> Items { get; init; } = Array.Empty<CreateSaleItemRequest>();
}

public sealed class CompleteSaleRequest : HoldSaleRequest
{
    /// <summary>
    /// Unlike Items this list is nullable, so a request that sends no payments list can be told
    /// apart from one that sends an empty list.
    /// </summary>
    public IReadOnlyList<SalePaymentInputDto>? Payments { get; init; }
}

public sealed class SalePaymentInputDto
{
    public decimal Amount { get; init; }
    [JsonPropertyName("payment_method")] public string PaymentMethod { get; init; } = string.Empty;
    [JsonPropertyName("reference_number")] public string? ReferenceNumber { get; init; }
}

/// <summary>
/// Has no items, branch or customer fields; only the prescription link and the payments are sent
/// with it.
/// </summary>
public sealed class FinalizeSaleRequest
{
    [JsonPropertyName("prescription_id")] public int? PrescriptionId { get; init; }
    public IReadOnlyList<SalePaymentInputDto>? Payments { get; init; }
}

/// <summary>
/// Differs from SalePaymentInputDto in that the payment method is nullable here, and a date and
/// remarks can be added.
/// </summary>
public sealed class RecordSalePaymentRequest
{
    public decimal Amount { get; init; }
    [JsonPropertyName("payment_method")] public string? PaymentMethod { get; init; }
    [JsonPropertyName("reference_number")] public string? ReferenceNumber { get; init; }
    public DateOnly? Date { get; init; }
    public string? Remarks { get; init; }
}

/// <summary>
/// Reason defaults to empty, so an omitted reason arrives as an empty string rather than null.
/// </summary>
public sealed class CancelSaleRequest
{
    public string Reason { get; init; } = string.Empty;
}

/// <summary>
/// Preview of one sale line: the product, an optional chosen batch, the unit price, a prescription
/// flag and the batches available for the product.
/// </summary>
public sealed class SaleLinePreviewDto
{
    /// <summary>
    /// null! only silences the nullable warning; the property stays null until a value is assigned,
    /// so code reading a partly built preview must not assume it is set.
    /// </summary>
    public InventoryProductDto Product { get; init; } = null!;
    public SaleItemBatchDto? Batch { get; init; }
    [JsonPropertyName("prescription_required")] public bool PrescriptionRequired { get; init; }
    public decimal Quantity { get; init; }
    [JsonPropertyName("unit_price")] public decimal UnitPrice { get; init; }
    /// <summary>
    /// Defaults to an empty array, so a preview with no batches serializes an empty list rather
    /// than null.
    /// </summary>
    [JsonPropertyName("available_batches")] public IReadOnlyList<SaleItemBatchDto> AvailableBatches { get; init; } = Array.Empty<SaleItemBatchDto>();
}

/// <summary>
/// Read model of a recorded return. Its header amounts use the same fields as SaleReturnSaleDto,
/// with tax split into CGST, SGST and IGST amounts, and it also holds the returned lines and an
/// optional snapshot of the original sale.
/// </summary>
public sealed class SaleReturnDto
{
    public int Id { get; init; }
    [JsonPropertyName("sale_id")] public int SaleId { get; init; }
    [JsonPropertyName("return_number")] public string ReturnNumber { get; init; } = string.Empty;
    [JsonPropertyName("branch_id")] public int BranchId { get; init; }
    [JsonPropertyName("return_date")] public DateOnly ReturnDate { get; init; }
    public string Reason { get; init; } = string.Empty;
    [JsonPropertyName("refund_method")] public string RefundMethod { get; init; } = string.Empty;
    public decimal Subtotal { get; init; }
    [JsonPropertyName("discount_amount")] public decimal DiscountAmount { get; init; }
    [JsonPropertyName("cgst_amount")] public decimal CgstAmount { get; init; }
    [JsonPropertyName("sgst_amount")] public decimal SgstAmount { get; init; }
    [JsonPropertyName("igst_amount")] public decimal IgstAmount { get; init; }
    [JsonPropertyName("round_off")] public decimal RoundOff { get; init; }
    [JsonPropertyName("total_amount")] public decimal TotalAmount { get; init; }
    /// <summary>
    /// Nullable, so a return with no stored creation time serializes as null.
    /// </summary>
    [JsonPropertyName("created_at")] public DateTime? CreatedAt { get; init; }
    public SaleReturnSaleDto? Sale { get; init; }
    public IReadOnlyList<SaleReturnItemDto> Items { get; init; } = Array.Empty<SaleReturnItemDto>();
}

/// <summary>
/// One returned line. SaleItemId points back to the sold line, and the rate, discount, tax rate and
/// tax amounts are carried on the return line itself.
/// </summary>
public sealed class SaleReturnItemDto
{
    public int Id { get; init; }
    [JsonPropertyName("sale_return_id")] public int SaleReturnId { get; init; }
    [JsonPropertyName("sale_item_id")] public int SaleItemId { get; init; }
    [JsonPropertyName("product_id")] public int ProductId { get; init; }
    [JsonPropertyName("batch_id")] public int? BatchId { get; init; }
    public decimal Quantity { get; init; }
    [JsonPropertyName("selling_rate")] public decimal SellingRate { get; init; }
    [JsonPropertyName("discount_amount")] public decimal DiscountAmount { get; init; }
    [JsonPropertyName("gst_rate")] public decimal GstRate { get; init; }
    [JsonPropertyName("cgst_amount")] public decimal CgstAmount { get; init; }
    [JsonPropertyName("sgst_amount")] public decimal SgstAmount { get; init; }
    [JsonPropertyName("igst_amount")] public decimal IgstAmount { get; init; }
    [JsonPropertyName("line_total")] public decimal LineTotal { get; init; }
    public InventoryProductDto? Product { get; init; }
}

/// <summary>
/// Snapshot of the sale embedded in a return. PaidAmount sits beside TotalAmount, so both are
/// available in one object, and CancelReason is nullable alongside Status.
/// </summary>
public sealed class SaleReturnSaleDto
{
    public int Id { get; init; }
    [JsonPropertyName("invoice_number")] public string InvoiceNumber { get; init; } = string.Empty;
    [JsonPropertyName("branch_id")] public int BranchId { get; init; }
    [JsonPropertyName("counter_id")] public int? CounterId { get; init; }
    [JsonPropertyName("customer_id")] public int? CustomerId { get; init; }
    [JsonPropertyName("prescription_id")] public int? PrescriptionId { get; init; }
    [JsonPropertyName("sale_date")] public DateOnly SaleDate { get; init; }
    [JsonPropertyName("customer_name")] public string? CustomerName { get; init; }
    [JsonPropertyName("customer_mobile")] public string? CustomerMobile { get; init; }
    public decimal Subtotal { get; init; }
    [JsonPropertyName("discount_amount")] public decimal DiscountAmount { get; init; }
    [JsonPropertyName("cgst_amount")] public decimal CgstAmount { get; init; }
    [JsonPropertyName("sgst_amount")] public decimal SgstAmount { get; init; }
    [JsonPropertyName("igst_amount")] public decimal IgstAmount { get; init; }
    [JsonPropertyName("round_off")] public decimal RoundOff { get; init; }
    [JsonPropertyName("total_amount")] public decimal TotalAmount { get; init; }
    [JsonPropertyName("paid_amount")] public decimal PaidAmount { get; init; }
    public string Status { get; init; } = string.Empty;
    [JsonPropertyName("cancel_reason")] public string? CancelReason { get; init; }
    public string? Remarks { get; init; }
}

/// <summary>
/// A return names sale lines by SaleItemId with a quantity, not by product or batch.
/// </summary>
public sealed class CreateSaleReturnItemRequest
{
    [JsonPropertyName("sale_item_id")] public int SaleItemId { get; init; }
    public decimal Quantity { get; init; }
}

/// <summary>
/// RefundMethod is nullable here, while the RefundMethod on the SaleReturnDto read model is a
/// non-null string that defaults to empty.
/// </summary>
public sealed class CreateSaleReturnRequest
{
    public string Reason { get; init; } = string.Empty;
    [JsonPropertyName("refund_method")] public string? RefundMethod { get; init; }
    public IReadOnlyList<CreateSaleReturnItemRequest> Items { get; init; } = Array.Empty<CreateSaleReturnItemRequest>();
}

/// <summary>
/// Supplier read model. Credit limit, credit days and both balances are non-nullable, so they read
/// as zero when no value was set.
/// </summary>
public sealed class SupplierDto
{
    public int Id { get; init; }
    [JsonPropertyName("supplier_code")] public string SupplierCode { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    [JsonPropertyName("contact_person")] public string? ContactPerson { get; init; }
    public string? Mobile { get; init; }
    public string? Email { get; init; }
    [JsonPropertyName("address_line1")] public string? AddressLine1 { get; init; }
    [JsonPropertyName("address_line2")] public string? AddressLine2 { get; init; }
    public string? City { get; init; }
    public string? State { get; init; }
    public string? Pincode { get; init; }
    public string? Gstin { get; init; }
    [JsonPropertyName("drug_license_number")] public string? DrugLicenseNumber { get; init; }
    [JsonPropertyName("credit_limit")] public decimal CreditLimit { get; init; }
    [JsonPropertyName("credit_days")] public int CreditDays { get; init; }
    [JsonPropertyName("opening_balance")] public decimal OpeningBalance { get; init; }
    [JsonPropertyName("current_balance")] public decimal CurrentBalance { get; init; }
    public string Status { get; init; } = string.Empty;
    [JsonPropertyName("created_at")] public DateTime? CreatedAt { get; init; }
    [JsonPropertyName("updated_at")] public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Name is the only non-nullable member and defaults to empty, so a missing name arrives as an
/// empty string; every other field, the numeric ones included, is nullable so it can be omitted.
/// </summary>
public sealed class CreateSupplierRequest
{
    /// <summary>
    /// Only the two address lines carry explicit JSON names in this type; the other members, such
    /// as SupplierCode and DrugLicenseNumber, are named by the serializer's naming policy.
    /// </summary>
    public string? SupplierCode { get; init; }
    public string Name { get; init; } = string.Empty;
    public string? ContactPerson { get; init; }
    public string? Mobile { get; init; }
    public string? Email { get; init; }
    [JsonPropertyName("address_line1")] public string? AddressLine1 { get; init; }
    [JsonPropertyName("address_line2")] public string? AddressLine2 { get; init; }
    public string? City { get; init; }
    public string? State { get; init; }
    public string? Pincode { get; init; }
    public string? Gstin { get; init; }
    public string? DrugLicenseNumber { get; init; }
    public decimal? CreditLimit { get; init; }
    public int? CreditDays { get; init; }
    public decimal? OpeningBalance { get; init; }
    public string? Status { get; init; }
}

/// <summary>
/// Every member is nullable, Name included, so a null means the JSON left that property out or sent
/// null, and a handler can tell this apart from an empty string.
/// </summary>
public sealed class UpdateSupplierRequest
{
    /// <summary>
    /// Naming follows CreateSupplierRequest, with explicit JSON names only on the two address
    /// lines.
    /// </summary>
    public string? SupplierCode { get; init; }
    public string? Name { get; init; }
    public string? ContactPerson { get; init; }
    public string? Mobile { get; init; }
    public string? Email { get; init; }
    [JsonPropertyName("address_line1")] public string? AddressLine1 { get; init; }
    [JsonPropertyName("address_line2")] public string? AddressLine2 { get; init; }
    public string? City { get; init; }
    public string? State { get; init; }
    public string? Pincode { get; init; }
    public string? Gstin { get; init; }
    public string? DrugLicenseNumber { get; init; }
    public decimal? CreditLimit { get; init; }
    public int? CreditDays { get; init; }
    public decimal? OpeningBalance { get; init; }
    public string? Status { get; init; }
}
