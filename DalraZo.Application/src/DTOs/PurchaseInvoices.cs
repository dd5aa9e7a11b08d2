/*
 * Defines the JSON shapes for purchase invoices: the header and line-item responses, the brief
 * supplier, branch and product projections nested inside them, and the request bodies for creating
 * an invoice and recording a payment. Most properties carry JsonPropertyName attributes that fix
 * snake_case wire names. Single-word properties such as Subtotal, Mrp or Quantity keep their C#
 * names and follow whatever naming policy the serializer applies. The create requests carry only
 * inputs and have no subtotal, tax or total fields; those appear only on the response types.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Purchase invoice header returned to API consumers.</summary>
public sealed class PurchaseInvoiceDto
{
    public int Id { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("supplier_id")]
    public int SupplierId { get; init; }

    [JsonPropertyName("supplier_invoice_number")]
    public string SupplierInvoiceNumber { get; init; } = string.Empty;

    /// <summary>
    /// DateOnly has no time part, and System.Text.Json reads and writes it as an ISO 8601
    /// yyyy-MM-dd string.
    /// </summary>
    [JsonPropertyName("invoice_date")]
    public DateOnly InvoiceDate { get; init; }

    /// <summary>
    /// Subtotal has no JsonPropertyName, unlike its neighbours, so renaming this C# property
    /// changes its JSON name, whereas renaming an annotated property does not.
    /// </summary>
    public decimal Subtotal { get; init; }

    [JsonPropertyName("discount_amount")]
    public decimal DiscountAmount { get; init; }

    /// <summary>
    /// The header keeps CGST, SGST and IGST as three separate amounts, matching the same three-way
    /// split on each PurchaseInvoiceItemDto line.
    /// </summary>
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

    /// <summary>
    /// PaymentStatus is free text with an empty-string default; this type enforces no set of
    /// allowed values.
    /// </summary>
    [JsonPropertyName("payment_status")]
    public string PaymentStatus { get; init; } = string.Empty;

    public string? Remarks { get; init; }

    /// <summary>
    /// Both timestamps are nullable and carry no ignore condition, so whether a null timestamp is
    /// written depends on the serializer options rather than on this type.
    /// </summary>
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }

    /// <summary>Brief branch projection embedded in invoice responses.</summary>
    public PurchaseBranchDto? Branch { get; init; }

    /// <summary>Brief supplier projection embedded in invoice responses.</summary>
    public PurchaseSupplierDto? Supplier { get; init; }

    /// <summary>Item count projection populated by the list endpoint.</summary>
    [JsonPropertyName("item_count")]
    public int? ItemCount { get; init; }

    /// <summary>Invoice items, included only on the detail endpoint.</summary>
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
    public IReadOnlyList<PurchaseInvoiceItemDto>? Items { get; init; }
}

/// <summary>Purchase invoice line item returned to API consumers.</summary>
public sealed class PurchaseInvoiceItemDto
{
    public int Id { get; init; }

    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    /// <summary>
    /// BatchId is a plain int here, so every response line carries a batch id value, 0 if unset,
    /// whereas the create request names the batch only by BatchNumber.
    /// </summary>
    [JsonPropertyName("batch_id")]
    public int BatchId { get; init; }

    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;

    [JsonPropertyName("manufacturing_date")]
    public DateOnly? ManufacturingDate { get; init; }

    /// <summary>
    /// ExpiryDate is required on every line, while ManufacturingDate is nullable and may be absent.
    /// </summary>
    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }

    public decimal Quantity { get; init; }

    /// <summary>
    /// FreeQuantity is kept apart from Quantity; both are decimals, so fractional quantities can be
    /// carried.
    /// </summary>
    [JsonPropertyName("free_quantity")]
    public decimal FreeQuantity { get; init; }

    [JsonPropertyName("purchase_rate")]
    public decimal PurchaseRate { get; init; }

    /// <summary>
    /// LandingRate is the only nullable rate on the line; PurchaseRate, Mrp and SellingRate always
    /// hold a value, zero when unset.
    /// </summary>
    [JsonPropertyName("landing_rate")]
    public decimal? LandingRate { get; init; }

    public decimal Mrp { get; init; }

    [JsonPropertyName("selling_rate")]
    public decimal SellingRate { get; init; }

    /// <summary>
    /// The line holds both a discount percentage and an absolute discount amount, and this type
    /// derives neither from the other.
    /// </summary>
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
    public PurchaseProductDto? Product { get; init; }
}

/// <summary>Brief supplier projection embedded in purchase invoice responses.</summary>
public sealed class PurchaseSupplierDto
{
    public int Id { get; init; }

    [JsonPropertyName("supplier_code")]
    public string SupplierCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("contact_person")]
    public string? ContactPerson { get; init; }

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

    [JsonPropertyName("drug_license_number")]
    public string? DrugLicenseNumber { get; init; }

    /// <summary>
    /// CreditLimit, CreditDays and OpeningBalance are non-nullable, so a supplier without such
    /// terms reports zero rather than null.
    /// </summary>
    [JsonPropertyName("credit_limit")]
    public decimal CreditLimit { get; init; }

    [JsonPropertyName("credit_days")]
    public int CreditDays { get; init; }

    [JsonPropertyName("opening_balance")]
    public decimal OpeningBalance { get; init; }

    public string Status { get; init; } = string.Empty;
}

/// <summary>Brief branch projection embedded in purchase invoice responses.</summary>
public sealed class PurchaseBranchDto
{
    /// <summary>
    /// PurchaseBranchDto is also the type of SaleDto.Branch, so changing it alters sale responses
    /// as well as purchase responses.
    /// </summary>
    public int Id { get; init; }

    [JsonPropertyName("company_id")]
    public int CompanyId { get; init; }

    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Gstin { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    [JsonPropertyName("is_head_office")]
    public bool IsHeadOffice { get; init; }

    [JsonPropertyName("is_active")]
    public bool IsActive { get; init; }
}

/// <summary>Brief product projection embedded in purchase invoice item responses.</summary>
public sealed class PurchaseProductDto
{
    /// <summary>
    /// Only identifying and descriptive fields are projected here; rates, quantities and the GST
    /// rate travel on the invoice line instead.
    /// </summary>
    public int Id { get; init; }

    [JsonPropertyName("product_code")]
    public string ProductCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("generic_name")]
    public string? GenericName { get; init; }

    [JsonPropertyName("brand_name")]
    public string? BrandName { get; init; }

    public string? Unit { get; init; }

    [JsonPropertyName("hsn_code")]
    public string? HsnCode { get; init; }

    public string? Barcode { get; init; }

    public string Status { get; init; } = string.Empty;
}

/// <summary>Request body for creating a purchase invoice line item.</summary>
public sealed class CreatePurchaseInvoiceItemRequest
{
    /// <summary>
    /// ProductId, ExpiryDate, Quantity and PurchaseRate are non-nullable value types. If the client
    /// omits one, it binds as 0 or DateOnly.MinValue rather than null, so a missing value cannot be
    /// told apart from a zero here.
    /// </summary>
    [JsonPropertyName("product_id")]
    public int ProductId { get; init; }

    /// <summary>
    /// The request names its batch by number only and has no batch id, unlike
    /// PurchaseInvoiceItemDto, which reports BatchId as well; the number defaults to an empty
    /// string.
    /// </summary>
    [JsonPropertyName("batch_number")]
    public string BatchNumber { get; init; } = string.Empty;

    [JsonPropertyName("manufacturing_date")]
    public DateOnly? ManufacturingDate { get; init; }

    [JsonPropertyName("expiry_date")]
    public DateOnly ExpiryDate { get; init; }

    public decimal Quantity { get; init; }

    /// <summary>
    /// The optional fields from here on are nullable, so an omitted value stays null. The response
    /// type reports FreeQuantity, Mrp, SellingRate, the discounts and GstRate as plain decimals
    /// instead.
    /// </summary>
    [JsonPropertyName("free_quantity")]
    public decimal? FreeQuantity { get; init; }

    [JsonPropertyName("purchase_rate")]
    public decimal PurchaseRate { get; init; }

    [JsonPropertyName("landing_rate")]
    public decimal? LandingRate { get; init; }

    public decimal? Mrp { get; init; }

    [JsonPropertyName("selling_rate")]
    public decimal? SellingRate { get; init; }

    [JsonPropertyName("discount_percent")]
    public decimal? DiscountPercent { get; init; }

    [JsonPropertyName("discount_amount")]
    public decimal? DiscountAmount { get; init; }

    [JsonPropertyName("gst_rate")]
    public decimal? GstRate { get; init; }
}

/// <summary>Request body for creating a purchase invoice.</summary>
public sealed class CreatePurchaseInvoiceRequest
{
    /// <summary>
    /// BranchId and SupplierId are plain ints, so an omitted id binds as 0.
    /// </summary>
    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    [JsonPropertyName("supplier_id")]
    public int SupplierId { get; init; }

    [JsonPropertyName("supplier_invoice_number")]
    public string SupplierInvoiceNumber { get; init; } = string.Empty;

    [JsonPropertyName("invoice_date")]
    public DateOnly InvoiceDate { get; init; }

    /// <summary>
    /// RoundOff and PaidAmount are nullable, so leaving them out can be distinguished from sending
    /// zero.
    /// </summary>
    [JsonPropertyName("round_off")]
    public decimal? RoundOff { get; init; }

    [JsonPropertyName("paid_amount")]
    public decimal? PaidAmount { get; init; }

    public string? Remarks { get; init; }

    /// <summary>
    /// Defaults to an empty array, so a body without an items field yields an empty collection, not
    /// null.
    /// </summary>
    public IReadOnlyList<CreatePurchaseInvoiceItemRequest> Items { get; init; }
        = Array.Empty<CreatePurchaseInvoiceItemRequest>();
}

/// <summary>Request body for recording a payment against a purchase invoice.</summary>
public sealed class RecordPurchasePaymentRequest
{
    /// <summary>
    /// Amount is a plain decimal and binds as 0 when missing, while Date is nullable and stays null
    /// when omitted. None of these three properties has a JsonPropertyName attribute.
    /// </summary>
    public decimal Amount { get; init; }

    public DateOnly? Date { get; init; }

    public string? Remarks { get; init; }
}
