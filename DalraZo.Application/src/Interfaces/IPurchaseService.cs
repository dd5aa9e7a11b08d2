/*
 * Purchase invoice contract. It covers listing with optional branch, supplier, payment status,
 * date range and row limit, lookup by id, creation, and payment recording.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IPurchaseService
{
    Task<IReadOnlyList<PurchaseInvoiceDto>> ListAsync(
        int? branchId, int? supplierId, string? paymentStatus, DateOnly? from, DateOnly? to, int? limit,
        CancellationToken cancellationToken = default);

    Task<PurchaseInvoiceDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<PurchaseInvoiceDto> CreateAsync(CreatePurchaseInvoiceRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Recording a payment targets an existing invoice id and returns the invoice DTO.
    /// </summary>
    Task<PurchaseInvoiceDto> RecordPaymentAsync(int id, RecordPurchasePaymentRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
