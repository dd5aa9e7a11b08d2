namespace DalraZo.Application.Calculations;

/// <summary>Rows and totals of a report, as the dispatcher produced them.</summary>
public sealed record GenericReportResult(
    IReadOnlyList<Dictionary<string, object?>> Items,
    Dictionary<string, object?> Totals);
