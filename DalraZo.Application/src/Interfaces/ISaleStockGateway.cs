/*
 * Two stock operations for sales: decrementing stock for one sale line and reversing it when a
 * sale is cancelled.
 */
namespace DalraZo.Application.Interfaces;

public interface ISaleStockGateway
{
    Task DecrementForSaleLineAsync(SaleStockDecrementRequest request, CancellationToken cancellationToken = default);

    Task ReverseForCancellationAsync(SaleStockReversalRequest request, CancellationToken cancellationToken = default);
}
