using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IProductService
{
    /// <summary>
    /// Every filter is optional; null values leave category, manufacturer, status or search
    /// unapplied.
    /// </summary>
    Task<IReadOnlyList<ProductDto>> ListAsync(string? search, string? status, int? categoryId, int? manufacturerId, CancellationToken cancellationToken = default);

    Task<ProductDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Null when no product has that barcode, so the scanner path can show not-found without an
    /// exception.
    /// </summary>
    Task<ProductDto?> FindByBarcodeAsync(string barcode, CancellationToken cancellationToken = default);

    /// <summary>
    /// The provided flags tell an omitted field from one sent with a default value, so absent price
    /// or prescription fields are not taken as zero or false.
    /// </summary>
    Task<ProductDto> CreateAsync(CreateProductRequest request, bool priceFieldsProvided, bool prescriptionRequiredProvided, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Same provided-flag rule as create, so an update leaves untouched fields as they stand.
    /// </summary>
    Task<ProductDto> UpdateAsync(int id, UpdateProductRequest request, bool priceFieldsProvided, bool prescriptionRequiredProvided, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Bulk-saves parsed CSV rows through the same <see cref="Domain.Entities.Product"/>
    /// factory create/update path single create/edit uses — only valid rows are saved (per-row
    /// accountability, nothing is all-or-nothing). Each row's <c>effective_*</c> columns are
    /// validated as a business-rule subset; missing ones fall back to whatever the product
    /// already has (update) or the same <c>PriceCalculator.Recalculate()</c> defaults single
    /// create uses (new row).
    /// </summary>
    Task<ImportSummaryDto> BulkImportAsync(IReadOnlyList<IReadOnlyDictionary<string, string>> rows, int? actingUserId, CancellationToken cancellationToken = default);
}
