/*
 * Declares the shapes of a GST outward-supplies report: invoice rows with the taxable value and
 * the CGST, SGST and IGST amounts, a totals row, and the report that pairs the two. HSN-wise and
 * B2B/B2C summary rows are declared alongside with the same tax columns. Each tax head is its own
 * non-nullable decimal, so a head that does not apply reads 0 rather than null.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>
/// Summary row for one HSN code at one GST rate, with quantity plus the taxable and tax amounts.
/// </summary>
public sealed class HsnSummaryRowDto
{
    [JsonPropertyName("hsn_code")]
    public string HsnCode { get; init; } = string.Empty;

    [JsonPropertyName("gst_rate")]
    public decimal GstRate { get; init; }

    public decimal Quantity { get; init; }

    [JsonPropertyName("taxable_value")]
    public decimal TaxableValue { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    /// <summary>
    /// Summary rows name their grand figure total_value, while invoice and totals rows use
    /// total_amount, so a client reading both must expect each key.
    /// </summary>
    [JsonPropertyName("total_value")]
    public decimal TotalValue { get; init; }
}

/// <summary>
/// Category is a plain string, so this type does not fix the set of category names.
/// </summary>
public sealed class B2bB2cRowDto
{
    public string Category { get; init; } = string.Empty;

    [JsonPropertyName("invoice_count")]
    public int InvoiceCount { get; init; }

    [JsonPropertyName("taxable_value")]
    public decimal TaxableValue { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    [JsonPropertyName("total_value")]
    public decimal TotalValue { get; init; }
}

/// <summary>
/// One invoice in the report. Gstin is nullable, while CustomerName and SupplyType default to empty
/// strings.
/// </summary>
public sealed class OutwardSupplyInvoiceDto
{
    public int Id { get; init; }

    [JsonPropertyName("invoice_number")]
    public string InvoiceNumber { get; init; } = string.Empty;

    [JsonPropertyName("sale_date")]
    public DateOnly SaleDate { get; init; }

    [JsonPropertyName("supply_type")]
    public string SupplyType { get; init; } = string.Empty;

    [JsonPropertyName("customer_name")]
    public string CustomerName { get; init; } = string.Empty;

    public string? Gstin { get; init; }

    [JsonPropertyName("taxable_value")]
    public decimal TaxableValue { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    [JsonPropertyName("total_amount")]
    public decimal TotalAmount { get; init; }
}

public sealed class OutwardSupplyTotalsDto
{
    [JsonPropertyName("invoice_count")]
    public int InvoiceCount { get; init; }

    [JsonPropertyName("taxable_value")]
    public decimal TaxableValue { get; init; }

    [JsonPropertyName("cgst_amount")]
    public decimal CgstAmount { get; init; }

    [JsonPropertyName("sgst_amount")]
    public decimal SgstAmount { get; init; }

    [JsonPropertyName("igst_amount")]
    public decimal IgstAmount { get; init; }

    [JsonPropertyName("total_amount")]
    public decimal TotalAmount { get; init; }
}

/// <summary>
/// Totals is initialised with null! and stays null until it is set, while Invoices defaults to an
/// empty array rather than null.
/// </summary>
public sealed class OutwardSuppliesReportDto
{
    public OutwardSupplyTotalsDto Totals { get; init; } = null!;

    public IReadOnlyList<OutwardSupplyInvoiceDto> Invoices { get; init; } = Array.Empty<OutwardSupplyInvoiceDto>();
}
