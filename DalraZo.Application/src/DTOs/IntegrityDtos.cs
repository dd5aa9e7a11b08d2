/*
 * Shapes for the outcome of checking files against a manifest: a status per file for two lists,
 * plus manifest and signature flags.
 */
namespace DalraZo.Application.DTOs;

public enum IntegrityFileStatus
{
    /// <summary>
    /// Verified is the first member, so it is the value of default(IntegrityFileStatus) and of any
    /// unassigned field of this enum.
    /// </summary>
    Verified,
    Mismatch,
    Missing
}

public sealed record IntegrityFileCheckResult(
    string RelativePath,
    IntegrityFileStatus Status);

public sealed class IntegrityReport
{
    public bool ManifestPresent { get; init; }

    public bool SignatureValid { get; init; }

    public IReadOnlyList<IntegrityFileCheckResult> Files { get; init; } = Array.Empty<IntegrityFileCheckResult>();

    public IReadOnlyList<IntegrityFileCheckResult> RuntimeFiles { get; init; } = Array.Empty<IntegrityFileCheckResult>();
}
