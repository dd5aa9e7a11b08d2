using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Reconciliation reporting over the counter session
/// lifecycle, kept apart from the write-side counter service.
/// </summary>
public interface ICounterSessionReportService
{
    /// <summary>
    /// Every filter is optional; null branch, counter or date bounds widen the summary instead of
    /// failing.
    /// </summary>
    Task<ReconciliationSummaryDto> ReconciliationSummaryAsync(int? branchId, int? counterId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);
}
