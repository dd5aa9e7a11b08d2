namespace DalraZo.Application.Interfaces;

/// <summary>
/// Owning surface for sales VALIDATION/ENFORCEMENT reads against the Prescription
/// module.
///
/// WHY THIS EXISTS — the read/write split forbids one feature's
/// write service constructing ANOTHER feature's write repository; this codebase's
/// established precedent (PurchaseReturnStockGateway/IInventoryReceiptGateway) is one
/// small gateway interface owned by the CONSUMING feature, implemented by the
/// owning feature's own write-side service (<c>PrescriptionService</c>), which
/// already owns its own <c>PrescriptionRepository</c>. The consuming
/// feature (SalesInvoice) never names Prescription table internals directly — only
/// this interface's existence checks and
/// <see cref="IsPrescriptionRequiredForProductAsync"/> — read-only checks only,
/// no cross-feature write.
/// </summary>
public interface IPrescriptionSalesGateway
{
    /// <summary>
    /// A plain existence check, so sales never touch prescription tables or write through this
    /// gateway.
    /// </summary>
    Task<bool> PrescriptionExistsAsync(int prescriptionId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Whether product <paramref name="productId"/>'s own <c>is_prescription_required</c>
    /// flag is set — answers <c>false</c> (not an exception) when the product id
    /// itself does not exist, leaving today's per-line product-existence/inactive
    /// checks in <c>SalesInvoiceService.ValidateAndCloneLines</c> entirely unchanged.
    /// </summary>
    Task<bool> IsPrescriptionRequiredForProductAsync(int productId, CancellationToken cancellationToken = default);
}
