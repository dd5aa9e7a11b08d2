/*
 * Single operation that restores stock for a sale return, described entirely by one request
 * object.
 */
namespace DalraZo.Application.Interfaces;

public interface ISaleReturnStockGateway
{
    Task RestoreForSaleReturnAsync(SaleReturnStockRestoreRequest request, CancellationToken cancellationToken = default);
}
