namespace DalraZo.Updater;

/// <summary>
/// Probes a running service's health endpoint to decide apply-success.
/// </summary>
public interface IHealthChecker
{
    /// <summary>
    /// The result is a plain yes or no, so callers cannot tell an unhealthy reply from an
    /// unreachable endpoint.
    /// </summary>
    Task<bool> IsHealthyAsync(string url, TimeSpan timeout, CancellationToken cancellationToken = default);
}
