using DalraZo.Application.Calculations;

namespace DalraZo.Application.DTOs;

/// <summary>Generic report response returned to API consumers.</summary>
public sealed class GenericReportDto
{
    /// <summary>
    /// Each row is a loosely typed dictionary, so the keys and value types depend on the report
    /// that produced it. The default is an empty array, which means a report with no rows
    /// serializes as [].
    /// </summary>
    public IReadOnlyList<Dictionary<string, object?>> Items { get; init; }
        = Array.Empty<Dictionary<string, object?>>();

    /// <summary>
    /// Totals defaults to an empty dictionary, so it serializes as {} rather than null when nothing
    /// is set.
    /// </summary>
    public Dictionary<string, object?> Totals { get; init; }
        = new();

    /// <summary>Projects the dispatcher result into an API DTO.</summary>
    public static GenericReportDto From(GenericReportResult result) => new()
    {
        Items = result.Items,
        Totals = result.Totals
    };
}

/// <summary>Optional filters accepted by report endpoints.</summary>
public sealed class ReportFilters
{
    /// <summary>Branch filter; null means all accessible branches.</summary>
    public int? BranchId { get; init; }

    /// <summary>Range start; null means unbounded.</summary>
    public DateOnly? From { get; init; }

    /// <summary>Range end; null means unbounded.</summary>
    public DateOnly? To { get; init; }
}
