namespace DalraZo.Application.Interfaces;

/// <summary>
/// Per-branch, per-document-type running numbering (Development Plan Phase 5) —
/// the ADR-0004 contract deliberately deferred until Phase 5 had a second
/// consumer (Sales alongside Purchases). Callers MUST participate in the
/// enclosing unit of work (ADR-0021) so a rolled-back document does not leave
/// a gap in its branch's series.
/// </summary>
public interface IDocumentNumberSequence
{
    /// <summary>
    /// Atomically claims and returns the next number for this branch + document
    /// type, creating the counter row at 1 the first time this combination is ever
    /// used (so there is no separate seed migration to forget — decided in the
    /// product-stock-category-extension cleanup decision). Must be called inside an
    /// active <c>IUnitOfWork</c> transaction — the read-modify-write is serialised
    /// by that transaction's row lock (<c>BuildingBlocks.SplitReadWrite</c> spec, Slice 5).
    /// </summary>
    Task<int> NextAsync(int branchId, string documentType, CancellationToken cancellationToken = default);
}
