namespace DalraZo.Application.Interfaces;

/// <summary>
/// Per-branch, per-document-type running numbering, shared by Sales and
/// Purchases. Callers MUST participate in the
/// enclosing unit of work so a rolled-back document does not leave
/// a gap in its branch's series.
/// </summary>
public interface IDocumentNumberSequence
{
    /// <summary>
    /// Atomically claims and returns the next number for this branch + document
    /// type, creating the counter row at 1 the first time this combination is ever
    /// used (so there is no separate seed migration to forget). Must be called inside an
    /// active <c>IUnitOfWork</c> transaction — the read-modify-write is serialised
    /// by that transaction's row lock.
    /// </summary>
    Task<int> NextAsync(int branchId, string documentType, CancellationToken cancellationToken = default);
}
