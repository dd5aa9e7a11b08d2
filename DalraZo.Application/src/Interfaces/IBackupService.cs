using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Database backup/restore.
/// </summary>
public interface IBackupService
{
    /// <summary>
    /// Null type or status filters are not applied, so both null lists every recorded backup.
    /// </summary>
    Task<IReadOnlyList<BackupDto>> ListAsync(string? type, string? status, CancellationToken cancellationToken = default);

    /// <summary>
    /// Null for an unknown id; callers decide whether that is a not-found error.
    /// </summary>
    Task<BackupDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Reserved for future UI use — the backup-management screen is
    /// deliberately list/run/verify/restore only, so this is not exposed over HTTP today.
    /// </summary>
    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>Live disk free/total in GB (refreshed on demand, never persisted between calls).</summary>
    Task<BackupStatusDto> GetStatusAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Run one backup synchronously and return its final state. The run is serialised with the
    /// daily scheduler (and any restore).
    /// </summary>
    Task<BackupDto> RunManualAsync(int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Called on a fixed tick by the daily backup worker; this method itself reads
    /// enabled/time/last-run settings, fires at most one backup per calendar day on or after
    /// the configured local time, applies retention pruning, and never catches up on multiple
    /// missed days.
    /// </summary>
    Task<BackupDto?> RunAutomaticAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Quick (size+checksum) or deep (full restore round-trip against a scratch database —
    /// its error messages are safe to surface to the user; raw SQL detail is logged only,
    /// never returned).
    /// </summary>
    Task<BackupDto> VerifyAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Restore a recorded, managed <c>.bpk</c>. Requires explicit confirmation and refuses to
    /// run if a sale is in progress — no automatic pre-restore safety backup.
    /// </summary>
    Task<BackupDto> RestoreAsync(int id, int? actingUserId, bool confirm, CancellationToken cancellationToken = default);

    /// <summary>
    /// Upserts only the settings present on <paramref name="request"/> (enabled/time/retention)
    /// into the persisted <c>backup_settings</c> row. A present <c>BackupLocation</c> key is
    /// deliberately ignored here, preventing a request-body path from ever reaching the
    /// persisted row.
    /// </summary>
    Task<BackupStatusDto> UpdateSettingsAsync(UpdateBackupSettingsRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Key-escrow status for the pre-restore warning wording — whether this
    /// installation's AES key currently has a recovery escrow.
    /// </summary>
    Task<BackupKeyStatusDto> GetKeyStatusAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Operator acknowledgement that the exported recovery-key
    /// bundle and its whereabouts are recorded. Requires <paramref name="confirm"/> set like
    /// <see cref="RestoreAsync"/>. Returns the refreshed <see cref="BackupKeyStatusDto"/>.
    /// </summary>
    Task<BackupKeyStatusDto> AcknowledgeKeyBackupAsync(int? actingUserId, bool confirm, CancellationToken cancellationToken = default);
}
