namespace DalraZo.Application.Interfaces;

/// <summary>
/// Request-scoped identity of the authenticated staff member. Populated by
/// <c>CurrentUserMiddleware</c> (stateless bearer auth) from
/// the signed access token's <c>sub</c> claim plus a database permission lookup.
/// </summary>
public interface ICurrentUser
{
    bool IsAuthenticated { get; }

    /// <summary>
    /// Null while unauthenticated, so check IsAuthenticated before relying on any of these ids.
    /// </summary>
    int? UserId { get; }

    int? RoleId { get; }

    int? BranchId { get; }

    /// <summary>
    /// Lets callers hold back normal operations until the password has been changed.
    /// </summary>
    bool MustChangePassword { get; }

    /// <summary>
    /// Filled from a database lookup per request rather than from token claims, so permission
    /// changes apply without a new token.
    /// </summary>
    IReadOnlySet<string> Permissions { get; }

    bool HasPermission(string permission);

    bool HasAnyPermission(IEnumerable<string> permissions);
}
