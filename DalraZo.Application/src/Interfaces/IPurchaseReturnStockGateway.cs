namespace DalraZo.Application.Interfaces;

/// <summary>
/// Owning surface for the stock-DECREMENT half the purchase-return flow
/// performs.
/// Exists because the purchase-return branch/product snapshot validation must
/// run inside the SAME transaction as the decrement itself (the currentStock
/// >= returnedQty guard is the real concurrency barrier) — so instead of splitting
/// validation outside the transaction, the whole operation stays in one write
/// path, parallel to IInventoryReceiptGateway's purchase-receive counterpart.
/// </summary>
public interface IPurchaseReturnStockGateway
{
    /// <summary>
    /// Validation and decrement run in one transaction, so the stock guard cannot be passed by a
    /// concurrent sale between check and write.
    /// </summary>
    Task DecrementForPurchaseReturnAsync(PurchaseReturnStockDecrementRequest request, CancellationToken cancellationToken = default);
}
