/*
 * Three GST report queries that share the same optional branch and date-range arguments. HSN and
 * B2B/B2C return row lists, while outward supplies returns a single report object.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// GST/finance reporting, with its own
/// fixed-threshold B2B/B2C splitting rule.
/// </summary>
public interface IGstReportService
{
    Task<IReadOnlyList<HsnSummaryRowDto>> HsnSummaryAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<B2bB2cRowDto>> B2bB2cSummaryAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<OutwardSuppliesReportDto> OutwardSuppliesAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);
}
