/*
 * Manufacturer lookup CRUD built on the shared lookup request types. Unlike most services here,
 * none of its methods takes an acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IManufacturerService
{
    Task<IReadOnlyList<ManufacturerDto>> ListAsync(CancellationToken cancellationToken = default);

    Task<ManufacturerDto> CreateAsync(CreateLookupRequest request, CancellationToken cancellationToken = default);

    Task<ManufacturerDto> UpdateAsync(int id, UpdateLookupRequest request, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, CancellationToken cancellationToken = default);
}
