/*
 * Declares the sale lifecycle: filtered listing, lookup, a per-line preview, holding and updating
 * a held sale, completing, finalizing, cancelling and recording payments. Every state-changing
 * call takes the acting user's id, which may be null.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ISaleService
{
    /// <summary>
    /// All filters are optional; the date range uses DateOnly, and customers can be matched by
    /// mobile string or by id.
    /// </summary>
    Task<IReadOnlyList<SaleDto>> ListAsync(int? branchId, string? status, DateOnly? from, DateOnly? to, string? customerMobile, int? customerId, int? limit, CancellationToken cancellationToken = default);

    Task<SaleDto> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<SaleLinePreviewDto> PreviewLineAsync(int productId, int branchId, decimal quantity, int? batchId, CancellationToken cancellationToken = default);

    Task<SaleDto> HoldAsync(HoldSaleRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Besides the request, two bool flags say separately whether a customer id and a prescription
    /// id were provided.
    /// </summary>
    Task<SaleDto> UpdateHeldAsync(int id, HoldSaleRequest request, bool customerIdProvided, bool prescriptionIdProvided, int? actingUserId, CancellationToken cancellationToken = default);

    Task<SaleDto> CompleteAsync(CompleteSaleRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Finalizing takes only the prescription flag, not the customer one.
    /// </summary>
    Task<SaleDto> FinalizeAsync(int id, FinalizeSaleRequest request, bool prescriptionIdProvided, int? actingUserId, CancellationToken cancellationToken = default);

    Task<SaleDto> CancelAsync(int id, CancelSaleRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<SaleDto> RecordPaymentAsync(int id, RecordSalePaymentRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
