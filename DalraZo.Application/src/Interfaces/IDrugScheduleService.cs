/*
 * Exposes one read-only listing of drug schedules that takes no filter parameters.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IDrugScheduleService
{
    Task<IReadOnlyList<DrugScheduleDto>> ListActiveAsync(CancellationToken cancellationToken = default);
}
