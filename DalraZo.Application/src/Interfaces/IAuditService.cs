namespace DalraZo.Application.Interfaces;

/// <summary>
/// Writes immutable records to the audit_logs table. A failed write never propagates —
/// audit logging is best-effort and must never break the operation being audited.
/// </summary>
public interface IAuditService
{
    /// <summary>
    /// Callers need not wrap this in try/catch, because the contract says a failed write never
    /// propagates.
    /// </summary>
    Task LogAsync(
        int? userId,
        string action,
        string module,
        string? referenceType = null,
        int? referenceId = null,
        object? oldValues = null,
        object? newValues = null,
        string? reason = null,
        string? ipAddress = null,
        string? userAgent = null,
        CancellationToken cancellationToken = default);
}
