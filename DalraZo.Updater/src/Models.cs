using System.Text.Json;
using System.Text.Json.Serialization;

namespace DalraZo.Updater;

/// <summary>
/// Where an apply attempt currently stands. Persisted so a crash or restart
/// can resume rather than guess.
/// </summary>
public enum UpdateState
{
    Idle,
    /// <summary>
    /// Enum members serialize as their numeric values under these options, so reordering or
    /// inserting members changes what saved files mean.
    /// </summary>
    Applying,
    BackingUp,
    Stopping,
    Migrating,
    Starting,
    HealthChecking,
    Completed,
    Failed,
    RollingBack,
    RolledBack,
}

public sealed record UpdateApplyState(
    [property: JsonPropertyName("state")] UpdateState State,
    [property: JsonPropertyName("target_version")] string TargetVersion,
    [property: JsonPropertyName("updated_at")] DateTimeOffset UpdatedAt,
    [property: JsonPropertyName("last_error")] string? LastError)
{
    private static readonly JsonSerializerOptions JsonOptions =
        new() { PropertyNameCaseInsensitive = true, WriteIndented = true };

    /// <summary>
    /// Returns null when the file is missing, holds the JSON literal null, or fails to parse, so
    /// callers treat all three as "no attempt recorded".
    /// </summary>
    public static UpdateApplyState? TryLoad(string path)
    {
        if (!File.Exists(path))
        {
            return null;
        }

        try
        {
            string json = File.ReadAllText(path);
            return JsonSerializer.Deserialize<UpdateApplyState>(json, JsonOptions);
        }
        catch (JsonException)
        {
            // A corrupted transition file must never wedge the updater
            // permanently - treat it as absent rather than as a hard error.
            return null;
        }
    }

    /// <summary>
    /// Every call overwrites the whole file with a fresh snapshot stamped in UTC; earlier states
    /// are not kept.
    /// </summary>
    public static void Save(string path, UpdateState state, string targetVersion, string? lastError = null)
    {
        // The state file's folder may not exist on first run; the null-forgiving operator assumes
        // the path has a directory part.
        Directory.CreateDirectory(Path.GetDirectoryName(path)!);
        var snapshot = new UpdateApplyState(state, targetVersion, DateTimeOffset.UtcNow, lastError);
        // The write is not atomic, so a crash mid-write can leave malformed JSON, which TryLoad
        // then reads as absent.
        File.WriteAllText(path, JsonSerializer.Serialize(snapshot, JsonOptions));
    }

    /// <summary>
    /// True while an apply attempt is mid-flight and might need recovering.
    /// </summary>
    public static bool IsInterruptible(UpdateState state) => state is
        UpdateState.Applying or UpdateState.BackingUp or UpdateState.Stopping or
        UpdateState.Migrating or UpdateState.Starting or UpdateState.HealthChecking or
        UpdateState.RollingBack;
}

/// <summary>
/// Describes a staged, extracted release: its version, absolute extract
/// path, package hash and database schema version.
/// </summary>
public sealed record StagedPackageInfo(
    [property: JsonPropertyName("version")] string Version,
    [property: JsonPropertyName("extract_path")] string ExtractPath,
    [property: JsonPropertyName("package_sha256")] string PackageSha256,
    [property: JsonPropertyName("database_schema_version")] string DatabaseSchemaVersion)
{
    private static readonly JsonSerializerOptions JsonOptions =
        new() { PropertyNameCaseInsensitive = true };

    public static StagedPackageInfo Load(string path)
    {
        string json = File.ReadAllText(path);
        return JsonSerializer.Deserialize<StagedPackageInfo>(json, JsonOptions)
               ?? throw new InvalidOperationException($"{path} is empty or malformed.");
    }
}
