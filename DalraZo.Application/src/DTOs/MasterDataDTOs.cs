/*
 * Data shapes that move master data between the API and its clients: companies, branches,
 * manufacturers, product categories and the simple name-and-active lookups. Read models, the
 * ...Dto classes, pair with create and update request classes. In the update requests every
 * property is nullable, so a body can leave any field out. Create requests keep required text as
 * non-null strings that default to empty. Snake_case wire names are fixed by JsonPropertyName
 * where that attribute is present; other properties get whatever name the serializer's naming
 * policy produces.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>
/// Branch as read back to clients; the two license numbers and the address lines carry explicit
/// snake_case keys.
/// </summary>
public sealed class BranchDto
{
    public int Id { get; init; }

    [JsonPropertyName("company_id")]
    public int CompanyId { get; init; }

    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Gstin { get; init; }

    [JsonPropertyName("drug_license_number_1")]
    public string? DrugLicenseNumber1 { get; init; }

    [JsonPropertyName("drug_license_number_2")]
    public string? DrugLicenseNumber2 { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Phone { get; init; }

    public string? Email { get; init; }

    [JsonPropertyName("is_head_office")]
    public bool IsHeadOffice { get; init; }

    [JsonPropertyName("is_active")]
    public bool IsActive { get; init; }

    /// <summary>
    /// Both timestamps are nullable, so an instance built without them serializes null rather than
    /// DateTime.MinValue.
    /// </summary>
    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }

    /// <summary>
    /// Serialized under the camelCase key counterCount, unlike the snake_case keys elsewhere in
    /// this class, so clients must read that exact key; as a plain int it reports 0 when unset.
    /// </summary>
    [JsonPropertyName("counterCount")]
    public int CounterCount { get; init; }
}

/// <summary>
/// Same Id, Name, IsActive and timestamp shape as ProductCategoryDto, which lets both be served by
/// the shared lookup requests below.
/// </summary>
public sealed class ManufacturerDto
{
    public int Id { get; init; }

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("is_active")]
    public bool IsActive { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

public sealed class ProductCategoryDto
{
    public int Id { get; init; }

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("is_active")]
    public bool IsActive { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>Drug schedule lookup, as listed in product pickers.</summary>
public sealed class DrugScheduleDto
{
}

/// <summary>Summary of what the master data seeder wrote.</summary>
public sealed class SeedResult
{
}

/// <summary>
/// Create body matching the Name and IsActive fields of ManufacturerDto and ProductCategoryDto. If
/// the JSON omits Name, the initializer leaves it as an empty string rather than null. IsActive
/// stays null when left out, so an omitted flag can be told apart from false.
/// </summary>
public sealed class CreateLookupRequest
{
    public string Name { get; init; } = string.Empty;

    public bool? IsActive { get; init; }
}

/// <summary>
/// Both fields are nullable, so a body may carry just a rename or just an active flag.
/// </summary>
public sealed class UpdateLookupRequest
{
    public string? Name { get; init; }

    public bool? IsActive { get; init; }
}

public sealed class CompanyDto
{
    public int Id { get; init; }

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("legal_name")]
    public string? LegalName { get; init; }

    public string? Gstin { get; init; }

    public string? Pan { get; init; }

    [JsonPropertyName("drug_license_number_1")]
    public string? DrugLicenseNumber1 { get; init; }

    [JsonPropertyName("drug_license_number_2")]
    public string? DrugLicenseNumber2 { get; init; }

    [JsonPropertyName("fssai_number")]
    public string? FssaiNumber { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Phone { get; init; }

    public string? Email { get; init; }

    [JsonPropertyName("logo_path")]
    public string? LogoPath { get; init; }

    /// <summary>
    /// Held as a byte, so a JSON number above 255, below 0 or with a fraction fails to deserialize
    /// instead of being truncated; the type alone does not limit it to months 1 to 12.
    /// </summary>
    [JsonPropertyName("financial_year_start_month")]
    public byte FinancialYearStartMonth { get; init; }

    /// <summary>
    /// Non-null and defaulting to an empty string, so it serializes as a string even when never
    /// set.
    /// </summary>
    [JsonPropertyName("currency_code")]
    public string CurrencyCode { get; init; } = string.Empty;

    [JsonPropertyName("invoice_footer_note")]
    public string? InvoiceFooterNote { get; init; }

    [JsonPropertyName("created_by")]
    public int? CreatedBy { get; init; }

    [JsonPropertyName("updated_by")]
    public int? UpdatedBy { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Every field is nullable, so a body can carry any subset. Only the license and address fields
/// have explicit snake_case keys. LegalName, FssaiNumber, FinancialYearStartMonth, CurrencyCode and
/// InvoiceFooterNote take their wire names from the serializer's naming policy, not from the keys
/// CompanyDto writes.
/// </summary>
public sealed class UpdateCompanyRequest
{
    public string? Name { get; init; }

    public string? LegalName { get; init; }

    public string? Gstin { get; init; }

    public string? Pan { get; init; }

    [JsonPropertyName("drug_license_number_1")]
    public string? DrugLicenseNumber1 { get; init; }

    [JsonPropertyName("drug_license_number_2")]
    public string? DrugLicenseNumber2 { get; init; }

    public string? FssaiNumber { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Phone { get; init; }

    public string? Email { get; init; }

    /// <summary>
    /// Nullable byte: null when omitted, and otherwise the same 0 to 255 deserialization range as
    /// the read model.
    /// </summary>
    public byte? FinancialYearStartMonth { get; init; }

    public string? CurrencyCode { get; init; }

    public string? InvoiceFooterNote { get; init; }
}

/// <summary>
/// Code and Name default to empty strings when the JSON omits them. IsActive is nullable, so
/// leaving it out differs from sending false. The body carries no company id and no head-office
/// flag.
/// </summary>
public sealed class CreateBranchRequest
{
    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string? Gstin { get; init; }

    [JsonPropertyName("drug_license_number_1")]
    public string? DrugLicenseNumber1 { get; init; }

    [JsonPropertyName("drug_license_number_2")]
    public string? DrugLicenseNumber2 { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Phone { get; init; }

    public string? Email { get; init; }

    public bool? IsActive { get; init; }
}

/// <summary>
/// All fields are nullable, Code included, so any subset may be sent; as with the create body,
/// there is no head-office or company field.
/// </summary>
public sealed class UpdateBranchRequest
{
    public string? Code { get; init; }

    public string? Name { get; init; }

    public string? Gstin { get; init; }

    [JsonPropertyName("drug_license_number_1")]
    public string? DrugLicenseNumber1 { get; init; }

    [JsonPropertyName("drug_license_number_2")]
    public string? DrugLicenseNumber2 { get; init; }

    [JsonPropertyName("address_line1")]
    public string? AddressLine1 { get; init; }

    [JsonPropertyName("address_line2")]
    public string? AddressLine2 { get; init; }

    public string? City { get; init; }

    public string? State { get; init; }

    public string? Pincode { get; init; }

    public string? Phone { get; init; }

    public string? Email { get; init; }

    public bool? IsActive { get; init; }
}
