/*
 * Reads and updates one company record; GetAsync takes no id and its result is nullable.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface ICompanyService
{
    Task<CompanyDto?> GetAsync(CancellationToken cancellationToken = default);
    Task<CompanyDto> UpdateAsync(UpdateCompanyRequest request, int? actingUserId, CancellationToken cancellationToken = default);
}
