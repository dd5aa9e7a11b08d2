/*
 * Counter contract scoped to a branch: listing and creation take a branch id, while update and
 * delete address a counter by its own id and carry a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ICounterService
{
    Task<IReadOnlyList<CounterDto>> ListForBranchAsync(int branchId, CancellationToken cancellationToken = default);

    Task<CounterDto> CreateForBranchAsync(int branchId, CreateCounterRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<CounterDto> UpdateAsync(int id, UpdateCounterRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);
}
