/*
 * Product category lookup CRUD that uses the same lookup request types as manufacturers; none of
 * its methods takes an acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IProductCategoryService
{
    /// <summary>
    /// Listing takes no filters.
    /// </summary>
    Task<IReadOnlyList<ProductCategoryDto>> ListAsync(CancellationToken cancellationToken = default);

    Task<ProductCategoryDto> CreateAsync(CreateLookupRequest request, CancellationToken cancellationToken = default);

    Task<ProductCategoryDto> UpdateAsync(int id, UpdateLookupRequest request, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, CancellationToken cancellationToken = default);
}
