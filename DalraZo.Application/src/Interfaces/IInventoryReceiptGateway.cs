namespace DalraZo.Application.Interfaces;

/// <summary>
/// Owning surface for the ONLY thing the purchase flow ever causes against
/// product/batch/conversion/stock-summary rows.
/// </summary>
public interface IInventoryReceiptGateway
{
    /// <summary>
    /// The single entry point for stock effects of a purchase line; the purchase flow does not
    /// write stock rows any other way.
    /// </summary>
    Task<InventoryReceiptResult> ReceivePurchaseLineAsync(PurchaseStockReceipt request, CancellationToken cancellationToken = default);
}

/// <summary>One received purchase line handed to the gateway.</summary>
public sealed record PurchaseStockReceipt;

/// <summary>Stock effect of one received purchase line.</summary>
public sealed record InventoryReceiptResult;
