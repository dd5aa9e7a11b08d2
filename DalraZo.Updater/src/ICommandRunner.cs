namespace DalraZo.Updater;

/// <summary>
/// Runs external programs and captures their output, with an optional
/// timeout.
/// </summary>
public interface ICommandRunner
{
    /// <summary>
    /// A null timeout means the caller sets no time limit; cancellation is still honoured through
    /// the token.
    /// </summary>
    Task<CommandResult> RunAsync(
        string fileName,
        IReadOnlyList<string> arguments,
        TimeSpan? timeout = null,
        CancellationToken cancellationToken = default);
}

/// <summary>
/// Exit code and captured standard output and standard error of a finished program.
/// </summary>
public sealed record CommandResult(int ExitCode, string StandardOutput, string StandardError);
