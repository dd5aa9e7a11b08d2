/*
 * Doctor CRUD contract. Listing filters by optional search text and status, and each of create,
 * update and delete carries a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IDoctorService
{
    Task<IReadOnlyList<DoctorDto>> ListAsync(string? search, string? status, CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is nullable, so callers must check it before use.
    /// </summary>
    Task<DoctorDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<DoctorDto> CreateAsync(CreateDoctorRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<DoctorDto> UpdateAsync(int id, UpdateDoctorRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);
}
