/*
 * Declares supplier maintenance: listing with optional search text and status, lookup by id, and
 * create, update and delete calls that carry a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ISupplierService
{
    Task<IReadOnlyList<SupplierDto>> ListAsync(string? search, string? status, CancellationToken cancellationToken = default);

    Task<SupplierDto> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<SupplierDto> CreateAsync(CreateSupplierRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<SupplierDto> UpdateAsync(int id, UpdateSupplierRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Delete returns no data, only task completion.
    /// </summary>
    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);
}
