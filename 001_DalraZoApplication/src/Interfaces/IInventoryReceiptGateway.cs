namespace DalraZo.Application.Interfaces;

/// <summary>
/// Owning surface for the ONLY thing the purchase flow ever causes against
/// product/batch/conversion/stock-summary rows (inventory-receipt-gateway
/// spec, Slice 5).
/// </summary>
public interface IInventoryReceiptGateway
{
    /// <summary>
    /// The single entry point for stock effects of a purchase line; the purchase flow does not
    /// write stock rows any other way.
    /// </summary>
    Task<InventoryReceiptResult> ReceivePurchaseLineAsync(PurchaseStockReceipt request, CancellationToken cancellationToken = default);
}
