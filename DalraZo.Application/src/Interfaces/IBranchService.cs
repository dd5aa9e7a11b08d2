/*
 * Branch CRUD contract in which lookup, update and delete go by integer branch id, and each of
 * create, update and delete carries a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>Owns multi-branch CRUD and soft delete.</summary>
public interface IBranchService
{
    Task<IReadOnlyList<BranchDto>> ListAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is nullable, so callers must check it before use.
    /// </summary>
    Task<BranchDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<BranchDto> CreateAsync(CreateBranchRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<BranchDto> UpdateAsync(int id, UpdateBranchRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);
}
