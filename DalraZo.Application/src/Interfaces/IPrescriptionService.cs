/*
 * Prescription CRUD contract with listing filtered by optional branch, patient, doctor and search
 * text. It also retrieves an attached image by prescription id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IPrescriptionService
{
    Task<IReadOnlyList<PrescriptionDto>> ListAsync(
        int? branchId, int? patientId, int? doctorId, string? search, CancellationToken cancellationToken = default);

    /// <summary>
    /// The result is nullable, so callers must check it before use.
    /// </summary>
    Task<PrescriptionDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Create and update carry a nullable acting user id, as delete does.
    /// </summary>
    Task<PrescriptionDto> CreateAsync(CreatePrescriptionRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<PrescriptionDto> UpdateAsync(int id, UpdatePrescriptionRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>Raw bytes + the stored file name for the image preview endpoint; null when no image is attached.</summary>
    Task<(byte[] Bytes, string FileName)?> GetImageAsync(int id, CancellationToken cancellationToken = default);
}
