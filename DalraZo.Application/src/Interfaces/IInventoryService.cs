/*
 * Inventory contract with read queries over current stock, batches, expiry and the stock ledger.
 * It also has two writes, adjustment and transfer, which each take a request and a nullable acting
 * user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IInventoryService
{
    Task<IReadOnlyList<CurrentStockRowDto>> CurrentStockAsync(int? branchId, string? status, CancellationToken cancellationToken = default);

    /// <summary>
    /// includeZero is a plain bool, not nullable, so callers must always choose it explicitly.
    /// </summary>
    Task<IReadOnlyList<BatchDto>> BatchStockAsync(int? branchId, int? productId, string? expiryBucket, string? search, bool includeZero, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<ExpirySummaryRowDto>> ExpirySummaryAsync(int? branchId, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<StockTransactionDto>> StockLedgerAsync(int? branchId, int? productId, int? batchId, string? transactionType, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the other queries here, both the product id and the branch id are required.
    /// </summary>
    Task<IReadOnlyList<BatchDto>> AvailableBatchesAsync(int productId, int branchId, CancellationToken cancellationToken = default);

    Task<BatchDto> AdjustStockAsync(AdjustStockRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<StockTransferResultDto> TransferStockAsync(TransferStockRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
