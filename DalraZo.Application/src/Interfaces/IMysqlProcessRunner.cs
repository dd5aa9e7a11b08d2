namespace DalraZo.Application.Interfaces;

/// <summary>
/// Thin seam over the app's two shelled-out <c>mysql</c>/<c>mysqldump</c> invocations, so a
/// failure (<c>mysqldump</c> missing, wrong version, non-zero exit) surfaces as a unit-testable
/// result rather than only ever being observable against a real database. Production
/// binding shells out to the real executables; there is deliberately no software-emulated
/// substitute for byte-identical output from the product's actual target engine, so tests use
/// a substituted fake.
/// </summary>
public interface IMysqlProcessRunner
{
    /// <summary>exitCode 0 = success; otherwise stderr for the caller to log.</summary>
    Task<(int ExitCode, string Error)> DumpToGzipFileAsync(string connectionString, string? excludeTable, string gzipOutputPath, CancellationToken cancellationToken = default);

    /// <summary>exitCode 0 = success; otherwise stderr for the caller to log.</summary>
    Task<(int ExitCode, string Error)> RestoreFromSqlAsync(string connectionString, byte[] sqlBytes, CancellationToken cancellationToken = default);
}
