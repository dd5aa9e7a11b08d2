/*
 * Patient CRUD contract. Listing filters by optional search text and status, and each of create,
 * update and delete carries a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IPatientService
{
    Task<IReadOnlyList<PatientDto>> ListAsync(string? search, string? status, CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is nullable, so callers must check it before use.
    /// </summary>
    Task<PatientDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<PatientDto> CreateAsync(CreatePatientRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<PatientDto> UpdateAsync(int id, UpdatePatientRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);
}
