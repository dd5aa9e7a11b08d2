using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Purchase returns: inventory decrease and
/// supplier-balance effect by return type, validated against returnable quantity.
/// </summary>
public interface IPurchaseReturnService
{
    /// <summary>
    /// Null filters list returns across all invoices, branches and suppliers.
    /// </summary>
    Task<IReadOnlyList<PurchaseReturnDto>> ListAsync(int? purchaseInvoiceId, int? branchId, int? supplierId, CancellationToken cancellationToken = default);

    Task<PurchaseReturnDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    /// <summary>
    /// A return is always made against one purchase invoice, named by the id outside the request
    /// body.
    /// </summary>
    Task<PurchaseReturnDto> CreateAsync(int purchaseInvoiceId, CreatePurchaseReturnRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
