/*
 * Declares the JSON shapes for counters, counter-session cash reconciliation, customers and
 * doctors. Counters, customers and doctors each have a read DTO and create and update request
 * types. The customer and doctor create requests keep a non-nullable Name that defaults to an
 * empty string, while every update request makes all its members nullable so any field can be left
 * out. Read DTOs map most multi-word properties to snake_case keys with JsonPropertyName, but the
 * request types mostly rely on the serializer's naming policy, so the same field may travel under
 * different keys in and out.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>Request to create a counter in a branch.</summary>
public sealed class CreateCounterRequest
{
}

/// <summary>
/// Every member is nullable, so an absent field stays null and can be told apart from an explicit
/// false or empty string.
/// </summary>
public sealed class UpdateCounterRequest
{
    public string? Code { get; init; }

    public string? Name { get; init; }

    public bool? IsActive { get; init; }
}

/// <summary>
/// Counter as returned to callers. CreatedAt and UpdatedAt are nullable, so a record without
/// timestamps serializes them as null.
/// </summary>
public sealed class CounterDto
{
    public int Id { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("is_active")]
    public bool IsActive { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Counter sessions for a reconciliation view with their summary figures. Totals uses null! and
/// stays null until it is set.
/// </summary>
public sealed class ReconciliationSummaryDto
{
    public IReadOnlyList<CounterSessionSummaryRowDto> Sessions { get; init; } = Array.Empty<CounterSessionSummaryRowDto>();

    public ReconciliationTotalsDto Totals { get; init; } = null!;
}

/// <summary>
/// One counter session. The closing fields (actual cash, expected cash, variance, notes, who closed
/// it and when) are nullable, so a session that has not been closed can be sent without them.
/// OpeningCash and OpenedAt are always present.
/// </summary>
public sealed class CounterSessionSummaryRowDto
{
    public int Id { get; init; }

    [JsonPropertyName("counter_id")]
    public int CounterId { get; init; }

    [JsonPropertyName("branch_id")]
    public int BranchId { get; init; }

    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("opening_cash")]
    public decimal OpeningCash { get; init; }

    [JsonPropertyName("opened_by")]
    public int? OpenedBy { get; init; }

    [JsonPropertyName("opened_at")]
    public DateTime OpenedAt { get; init; }

    [JsonPropertyName("closing_cash_actual")]
    public decimal? ClosingCashActual { get; init; }

    [JsonPropertyName("expected_cash")]
    public decimal? ExpectedCash { get; init; }

    [JsonPropertyName("cash_variance")]
    public decimal? CashVariance { get; init; }

    [JsonPropertyName("closing_notes")]
    public string? ClosingNotes { get; init; }

    [JsonPropertyName("closed_by")]
    public int? ClosedBy { get; init; }

    [JsonPropertyName("closed_at")]
    public DateTime? ClosedAt { get; init; }

    /// <summary>
    /// IsLivePreview is a flag separate from Status; this type keeps no rule linking the two.
    /// </summary>
    [JsonPropertyName("is_live_preview")]
    public bool IsLivePreview { get; init; }

    /// <summary>
    /// Counter is declared non-nullable but initialised with null!, so a row built without it holds
    /// null.
    /// </summary>
    public CounterDto Counter { get; init; } = null!;
}

/// <summary>
/// Summary figures are non-nullable decimals that read 0 when unset, whereas the matching
/// per-session ExpectedCash, ClosingCashActual and CashVariance are nullable.
/// </summary>
public sealed class ReconciliationTotalsDto
{
    [JsonPropertyName("session_count")]
    public int SessionCount { get; init; }

    [JsonPropertyName("opening_cash")]
    public decimal OpeningCash { get; init; }

    [JsonPropertyName("expected_cash")]
    public decimal ExpectedCash { get; init; }

    [JsonPropertyName("closing_cash_actual")]
    public decimal ClosingCashActual { get; init; }

    [JsonPropertyName("cash_variance")]
    public decimal CashVariance { get; init; }
}

/// <summary>
/// Customer as returned. CreditLimit, CreditDays, OpeningBalance and CurrentBalance are
/// non-nullable and read 0 when absent, and Status defaults to an empty string.
/// </summary>
public sealed class CustomerDto
{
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

    [JsonPropertyName("credit_limit")]
    public decimal CreditLimit { get; init; }

    [JsonPropertyName("credit_days")]
    public int CreditDays { get; init; }

    [JsonPropertyName("opening_balance")]
    public decimal OpeningBalance { get; init; }

    [JsonPropertyName("current_balance")]
    public decimal CurrentBalance { get; init; }

    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Name is the only non-nullable member. The credit fields and Status are nullable, so an omitted
/// value stays null rather than becoming 0. Only the address lines carry explicit keys, so
/// CustomerCode binds under the serializer's naming policy rather than the customer_code key that
/// CustomerDto writes.
/// </summary>
public sealed class CreateCustomerRequest
{
    public string? CustomerCode { get; init; }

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

    public decimal? CreditLimit { get; init; }

    public int? CreditDays { get; init; }

    public decimal? OpeningBalance { get; init; }

    public string? Status { get; init; }
}

/// <summary>
/// Same members and JSON keys as CreateCustomerRequest, but Name is nullable too, so an update
/// payload can omit any field.
/// </summary>
public sealed class UpdateCustomerRequest
{
    public string? CustomerCode { get; init; }

    public string? Name { get; init; }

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

    public decimal? CreditLimit { get; init; }

    public int? CreditDays { get; init; }

    public decimal? OpeningBalance { get; init; }

    public string? Status { get; init; }
}

/// <summary>
/// Doctor as returned, written with doctor_code and registration_number keys in JSON.
/// </summary>
public sealed class DoctorDto
{
    public int Id { get; init; }

    [JsonPropertyName("doctor_code")]
    public string DoctorCode { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    [JsonPropertyName("registration_number")]
    public string? RegistrationNumber { get; init; }

    public string? Qualification { get; init; }

    public string? Mobile { get; init; }

    public string? Email { get; init; }

    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    [JsonPropertyName("updated_at")]
    public DateTime? UpdatedAt { get; init; }
}

/// <summary>
/// Only Name is non-nullable, and no member has a JsonPropertyName, so DoctorCode and
/// RegistrationNumber bind under the serializer's naming policy rather than the snake_case keys
/// that DoctorDto writes.
/// </summary>
public sealed class CreateDoctorRequest
{
    public string? DoctorCode { get; init; }

    public string Name { get; init; } = string.Empty;

    public string? RegistrationNumber { get; init; }

    public string? Qualification { get; init; }

    public string? Mobile { get; init; }

    public string? Email { get; init; }

    public string? Status { get; init; }
}

/// <summary>
/// Same members as CreateDoctorRequest, all nullable, so any field may be omitted.
/// </summary>
public sealed class UpdateDoctorRequest
{
    public string? DoctorCode { get; init; }

    public string? Name { get; init; }

    public string? RegistrationNumber { get; init; }

    public string? Qualification { get; init; }

    public string? Mobile { get; init; }

    public string? Email { get; init; }

    public string? Status { get; init; }
}
