/*
 * Request records that each describe one stock movement for a sale, its cancellation or a sale
 * return. Each carries the product, branch, batch, quantity and selling rate, the sale or return
 * it belongs to, and an acting user that may be null.
 */
namespace DalraZo.Application.Interfaces;

public sealed record SaleStockDecrementRequest(
    int ProductId,
    int BranchId,
    int BatchId,
    decimal Quantity,
    decimal SellingRate,
    int SaleId,
    DateOnly SaleDate,
    int? ActingUserId);

public sealed record SaleStockReversalRequest(
    int ProductId,
    int BranchId,
    int BatchId,
    decimal Quantity,
    decimal SellingRate,
    int SaleId,
    string InvoiceNumber,
    string CancelReason,
    int? ActingUserId);

public sealed record SaleReturnStockRestoreRequest(
    int ProductId,
    int BranchId,
    int BatchId,
    decimal Quantity,
    decimal SellingRate,
    int SaleReturnId,
    string SaleInvoiceNumber,
    int? ActingUserId);

/// <summary>
/// Stock decrement for one purchase-return line, validated and written in one transaction.
/// </summary>
public sealed record PurchaseReturnStockDecrementRequest;
