namespace DalraZo.Application.Interfaces;

/// <summary>
/// Resolves the effective user for a given <c>users.id</c> before
/// <see cref="ICurrentUser"/> is populated.
/// </summary>
public interface ICurrentUserResolver
{
    /// <summary>
    /// Runs before ICurrentUser is populated, so it cannot read ICurrentUser itself.
    /// </summary>
    Task<ResolvedCurrentUser> ResolveAsync(int userId, CancellationToken cancellationToken = default);
}

/// <summary>The effective user that ICurrentUserResolver resolves.</summary>
public sealed record ResolvedCurrentUser;
