/*
 * Offers a quick check that returns a flag and a string, and a separate detailed report.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IIntegrityService
{
    Task<(bool, string)> VerifyAsync(CancellationToken cancellationToken = default);

    Task<IntegrityReport> GetDetailedReportAsync(CancellationToken cancellationToken = default);
}
