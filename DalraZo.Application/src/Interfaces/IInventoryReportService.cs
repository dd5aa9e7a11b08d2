/*
 * Stock report queries, each with an optional branch id. Damaged stock also takes a date range.
 * Dead, fast-moving and slow-moving stock take a day window, and the last two also take a row
 * limit.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IInventoryReportService
{
    Task<StockLevelReportDto> LowStockAsync(int? branchId, CancellationToken cancellationToken = default);

    Task<StockLevelReportDto> OutOfStockAsync(int? branchId, CancellationToken cancellationToken = default);

    Task<ExpiredStockReportDto> ExpiredStockAsync(int? branchId, CancellationToken cancellationToken = default);

    Task<DamagedStockReportDto> DamagedStockAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<DeadStockReportDto> DeadStockAsync(int? branchId, int? days, CancellationToken cancellationToken = default);

    /// <summary>
    /// Fast-moving and slow-moving share one row type and one signature, so callers can switch
    /// between them.
    /// </summary>
    Task<IReadOnlyList<ProductMovementRowDto>> FastMovingAsync(int? branchId, int? days, int? limit, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<ProductMovementRowDto>> SlowMovingAsync(int? branchId, int? days, int? limit, CancellationToken cancellationToken = default);
}
