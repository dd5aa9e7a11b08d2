/*
 * Carries product updates and bulk-import results between the API and the application layer as
 * plain init-only data holders with no logic. UpdateProductRequest makes every field optional.
 * ImportSummaryDto reports counts for an import run together with a list of ImportRowErrorDto
 * entries, each tied to a row number.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>
/// Update parameters for an existing product. Only non-null properties are applied.
/// </summary>
public sealed class UpdateProductRequest
{
    /// <summary>
    /// Every property here is nullable, so a field left out of the request body and a field sent as
    /// JSON null both arrive as null and cannot be told apart from this object.
    /// </summary>
    public string? ProductCode { get; init; }

    public string? Name { get; init; }

    public string? GenericName { get; init; }

    public string? BrandName { get; init; }

    public int? ManufacturerId { get; init; }

    public string? Composition { get; init; }

    public int? CategoryId { get; init; }

    public string? TherapeuticCategory { get; init; }

    public string? DosageForm { get; init; }

    public string? Strength { get; init; }

    public string? PackSize { get; init; }

    public string? Unit { get; init; }

    public string? HsnCode { get; init; }

    public decimal? GstRate { get; init; }

    public int? ScheduleId { get; init; }

    public bool? PrescriptionRequired { get; init; }

    public decimal? DefaultMrp { get; init; }

    public decimal? DefaultSellingPrice { get; init; }

    public decimal? MinStock { get; init; }

    public decimal? MaxStock { get; init; }

    public decimal? ReorderLevel { get; init; }

    public string? RackLocation { get; init; }

    public string? Barcode { get; init; }

    public string? Status { get; init; }
}

/// <summary>Summary of a bulk-import run.</summary>
public sealed class ImportSummaryDto
{
    public int Total { get; init; }

    public int Created { get; init; }

    public int Updated { get; init; }

    public int Failed { get; init; }

    /// <summary>
    /// Defaults to an empty array, so a summary built without any row errors serializes an empty
    /// list rather than null.
    /// </summary>
    public IReadOnlyList<ImportRowErrorDto> Errors { get; init; } = Array.Empty<ImportRowErrorDto>();
}

/// <summary>Per-row import error with a human readable message.</summary>
public sealed class ImportRowErrorDto
{
    public int Row { get; init; }

    public string Message { get; init; } = string.Empty;
}
