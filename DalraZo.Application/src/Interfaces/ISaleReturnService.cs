/*
 * Declares the sale-return operations: listing with optional sale and branch filters, lookup by
 * id, and creating a return against a given sale on behalf of a nullable acting user.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ISaleReturnService
{
    Task<IReadOnlyList<SaleReturnDto>> ListAsync(int? saleId, int? branchId, CancellationToken cancellationToken = default);
    Task<SaleReturnDto> FindAsync(int id, CancellationToken cancellationToken = default);
    Task<SaleReturnDto> CreateAsync(int saleId, CreateSaleReturnRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
