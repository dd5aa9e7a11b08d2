/*
 * Defines the JSON shapes for purchase returns: the return header and its line items, a brief
 * projection of the purchase invoice, and the request bodies for creating a return. Each return
 * item points back at an invoice line through PurchaseInvoiceItemId. The create request names
 * lines only by that id and a quantity. Unlike on the invoice and sale headers, Items on the
 * return header has no ignore condition and defaults to an empty array, so it is written as a list
 * even when there are no items.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Purchase return header returned to API consumers.</summary>
public sealed class PurchaseReturnDto
{
    public int Id { get; init; }

    /// <summary>
    /// ReturnNumber appears only on the response; the create request has no field for it.
    /// </summary>
    [JsonPropertyName("return_number")]
    public string ReturnNumber { get; init; } = string.Empty;

    [JsonPropertyName("purchase_invoice_id")]
    public int PurchaseInvoiceId { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("supplier_id")]
    public int SupplierId { get; init; }

    [JsonPropertyName("return_date")]
    public DateOnly ReturnDate { get; init; }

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
    /// Reason is a non-nullable string defaulting to empty, matching
    /// CreatePurchaseReturnRequest.Reason.
    /// </summary>
    public string Reason { get; init; } = string.Empty;

    /// <summary>
    /// The return header has only a creation timestamp, with no updated_at field as on the invoice
    /// header.
    /// </summary>
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    /// <summary>Brief purchase invoice projection embedded in return responses.</summary>
    [JsonPropertyName("purchase_invoice")]
    public PurchaseReturnInvoiceDto? PurchaseInvoice { get; init; }

    /// <summary>Return items, included on list and detail responses.</summary>
    public IReadOnlyList<PurchaseReturnItemDto> Items { get; init; }
        = Array.Empty<PurchaseReturnItemDto>();
}

/// <summary>Purchase return line item returned to API consumers.</summary>
public sealed class PurchaseReturnItemDto
{
    public int Id { get; init; }

    [JsonPropertyName("purchase_return_id")]
    public int PurchaseReturnId { get; init; }

    /// <summary>
    /// Links this return line to a line of the purchase invoice, alongside the line's own ProductId
    /// and BatchId.
    /// </summary>
    [JsonPropertyName("purchase_invoice_item_id")]
    public int PurchaseInvoiceItemId { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    /// <summary>
    /// BatchId is nullable here, unlike PurchaseInvoiceItemDto.BatchId, so a return line may carry
    /// no batch.
    /// </summary>
    [JsonPropertyName("batch_id")]
    public int? BatchId { get; init; }

    /// <summary>
    /// Quantity is a decimal as on invoice lines; returns have no free-quantity field.
    /// </summary>
    public decimal Quantity { get; init; }

    [JsonPropertyName("purchase_rate")]
    public decimal PurchaseRate { get; init; }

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
}

/// <summary>Brief purchase invoice projection embedded in purchase return responses.</summary>
public sealed class PurchaseReturnInvoiceDto
{
    /// <summary>
    /// Repeats the PurchaseInvoiceDto header fields but leaves out the timestamps, the nested
    /// branch and supplier, the item count and the items.
    /// </summary>
    public int Id { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("supplier_id")]
    public int SupplierId { get; init; }

    [JsonPropertyName("supplier_invoice_number")]
    public string SupplierInvoiceNumber { get; init; } = string.Empty;

    [JsonPropertyName("invoice_date")]
    public DateOnly InvoiceDate { get; init; }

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

    [JsonPropertyName("paid_amount")]
    public decimal PaidAmount { get; init; }

    [JsonPropertyName("payment_status")]
    public string PaymentStatus { get; init; } = string.Empty;

    public string? Remarks { get; init; }
}

/// <summary>Request body for creating a purchase return.</summary>
public sealed class CreatePurchaseReturnRequest
{
    /// <summary>
    /// The request holds no purchase invoice id, return number or return date; it names only the
    /// reason and the invoice lines involved.
    /// </summary>
    public string Reason { get; init; } = string.Empty;

    public IReadOnlyList<CreatePurchaseReturnItemRequest> Items { get; init; }
        = Array.Empty<CreatePurchaseReturnItemRequest>();
}

/// <summary>Request body for creating a purchase return line item.</summary>
public sealed class CreatePurchaseReturnItemRequest
{
    /// <summary>
    /// PurchaseInvoiceItemId and Quantity are plain value types and bind as 0 if omitted. The
    /// request carries no product, batch, rate or tax values, only the invoice line and how much of
    /// it is returned.
    /// </summary>
    [JsonPropertyName("purchase_invoice_item_id")]
    public int PurchaseInvoiceItemId { get; init; }

    public decimal Quantity { get; init; }
}
