/*
 * Purchase report queries that all return the generic report shape. Each takes an optional branch,
 * and most also take a date range and a supplier or product filter.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IPurchaseReportService
{
    Task<GenericReportDto> SupplierPurchaseAsync(int? branchId, DateOnly? from, DateOnly? to, int? supplierId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> ProductPurchaseAsync(int? branchId, DateOnly? from, DateOnly? to, int? productId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> BillWiseAsync(int? branchId, DateOnly? from, DateOnly? to, int? supplierId, CancellationToken cancellationToken = default);

    Task<GenericReportDto> PurchaseReturnsAsync(int? branchId, DateOnly? from, DateOnly? to, int? supplierId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Supplier outstanding takes no date range, unlike the other four reports.
    /// </summary>
    Task<GenericReportDto> SupplierOutstandingAsync(int? branchId, int? supplierId, CancellationToken cancellationToken = default);
}
