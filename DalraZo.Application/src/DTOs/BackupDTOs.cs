using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

/// <summary>One row in the backup registry.</summary>
public sealed class BackupDto
{
    public int Id { get; init; }
    /// <summary>
    /// Id and Filename use the serializer's naming policy. The rest of the type uses explicit
    /// snake_case names.
    /// </summary>
    public string Filename { get; init; } = string.Empty;

    [JsonPropertyName("disk_path")]
    public string DiskPath { get; init; } = string.Empty;

    /// <summary>
    /// Nullable, so a backup with no recorded size serializes as null.
    /// </summary>
    [JsonPropertyName("size_bytes")]
    public long? SizeBytes { get; init; }

    [JsonPropertyName("size_human")]
    public string? SizeHuman { get; init; }

    /// <summary>"auto" | "manual" | "pre_migration"</summary>
    public string Type { get; init; } = string.Empty;

    /// <summary>"pending" | "success" | "failed" | "verified"</summary>
    public string Status { get; init; } = string.Empty;

    [JsonPropertyName("checksum_sha256")]
    public string? ChecksumSha256 { get; init; }

    [JsonPropertyName("is_verified")]
    public bool IsVerified { get; init; }

    [JsonPropertyName("verified_at")]
    public DateTime? VerifiedAt { get; init; }

    [JsonPropertyName("verification_error")]
    public string? VerificationError { get; init; }

    [JsonPropertyName("error_message")]
    public string? ErrorMessage { get; init; }

    /// <summary>
    /// Nullable, so a backup with no triggering id sends null.
    /// </summary>
    [JsonPropertyName("triggered_by")]
    public int? TriggeredBy { get; init; }

    /// <summary>
    /// StartedAt is always set, while CompletedAt stays null until a finish time is recorded.
    /// </summary>
    [JsonPropertyName("started_at")]
    public DateTime StartedAt { get; init; }

    [JsonPropertyName("completed_at")]
    public DateTime? CompletedAt { get; init; }
}

/// <summary>Result of an attempted push to the OS-level scheduler, with a
/// message describing the outcome.</summary>
public sealed class BackupOsSyncDto
{
    /// <summary>
    /// Ok and Message use the serializer's naming policy.
    /// </summary>
    public bool Ok { get; init; }
    public string Message { get; init; } = string.Empty;
}

/// <summary>Snapshot of the backup subsystem's current state.</summary>
public sealed record BackupStatusDto
{
    /// <summary>
    /// Declared as a record, so two snapshots with equal property values compare as equal.
    /// </summary>
    [JsonPropertyName("auto_enabled")]
    public bool AutoEnabled { get; init; }

    [JsonPropertyName("auto_time")]
    public string AutoTime { get; init; } = string.Empty;

    [JsonPropertyName("storage_path")]
    public string StoragePath { get; init; } = string.Empty;

    [JsonPropertyName("retention_count")]
    public int RetentionCount { get; init; }

    /// <summary>True when no recent verified backup exists.</summary>
    [JsonPropertyName("is_overdue")]
    public bool IsOverdue { get; init; }

    /// <summary>
    /// Either backup reference may be null when no such backup is available.
    /// </summary>
    [JsonPropertyName("last_attempt")]
    public BackupDto? LastAttempt { get; init; }

    [JsonPropertyName("last_verified")]
    public BackupDto? LastVerified { get; init; }

    /// <summary>State of the host's scheduler entry for backups.</summary>
    [JsonPropertyName("os_sync")]
    public BackupOsSyncDto? OsSync { get; init; }

    /// <summary>
    /// Null when no key state is included in the snapshot.
    /// </summary>
    [JsonPropertyName("key_status")]
    public BackupKeyStatusDto? KeyStatus { get; init; }
}

/// <summary>
/// Escrow state of the backup encryption key.
/// </summary>
public sealed class BackupKeyStatusDto
{
    [JsonPropertyName("key_exists")]
    public bool KeyExists { get; init; }

    [JsonPropertyName("key_backup_acknowledged")]
    public bool KeyBackupAcknowledged { get; init; }

    /// <summary>
    /// Both acknowledgement fields are nullable, so they can be null when no acknowledgement has
    /// been recorded.
    /// </summary>
    [JsonPropertyName("key_backup_acknowledged_at")]
    public DateTime? KeyBackupAcknowledgedAt { get; init; }

    [JsonPropertyName("key_backup_acknowledged_by")]
    public int? KeyBackupAcknowledgedBy { get; init; }

    /// <summary>Whether a recovery-key escrow public key is configured.</summary>
    [JsonPropertyName("recovery_escrow_configured")]
    public bool RecoveryEscrowConfigured { get; init; }
}

/// <summary>User-editable backup settings. All fields are optional so the
/// frontend can submit a partial diff.</summary>
public sealed class UpdateBackupSettingsRequest
{
    /// <summary>
    /// A null member means the field was not sent, so the setting has no value in this request.
    /// </summary>
    [JsonPropertyName("storage_path")]
    public string? StoragePath { get; init; }

    [JsonPropertyName("auto_enabled")]
    public bool? AutoEnabled { get; init; }

    /// <summary>HH:mm</summary>
    [JsonPropertyName("auto_time")]
    public string? AutoTime { get; init; }

    /// <summary>
    /// PEM-encoded public key for the recovery-key escrow key pair.
    /// </summary>
    [JsonPropertyName("recovery_public_key_pem")]
    public string? RecoveryPublicKeyPem { get; init; }
}

/// <summary>Body for a backup restore. The caller must pass
/// <c>confirm: true</c> to acknowledge that the live database will be
/// overwritten.</summary>
public sealed class RestoreBackupRequest
{
    /// <summary>
    /// bool defaults to false, so an omitted field reads as not confirmed.
    /// </summary>
    public bool Confirm { get; init; }
}

/// <summary>Body for acknowledging that the backup encryption key has been
/// stored safely. The caller must pass <c>confirm: true</c>.</summary>
public sealed class AcknowledgeKeyBackupRequest
{
    /// <summary>
    /// Same as the restore body: leaving Confirm out reads as false.
    /// </summary>
    public bool Confirm { get; init; }
}
