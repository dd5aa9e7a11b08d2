using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>
/// Read surface feeding (a) the shipped Flutter screens' <c>GET /api/v1/roles</c>
/// (all roles) and <c>GET /api/v1/roles/:id</c> (one role plus its direct/public
/// permissions) endpoints and (b) the <c>IAuthorizationService</c> policy
/// provider's <c>RequirePermissionAttribute.Permissions</c> resolution — all
/// against the real <c>permissions</c>/<c>role_permissions</c> data, never a
/// hand-rolled segment check. Reads only — role
/// create/edit and permission-assignment management are not part of it.
/// </summary>
public interface IRoleManagementService
{
    /// <summary>
    /// Read-only; roles cannot be created or edited through this contract.
    /// </summary>
    Task<IReadOnlyList<RoleDetailDto>> ListAsync(CancellationToken cancellationToken = default);

    /// <summary>
    /// Null for an unknown role id; otherwise includes that role's permissions.
    /// </summary>
    Task<RoleDetailDto?> FindAsync(int id, CancellationToken cancellationToken = default);

    /// <summary>
    /// Lists the full permissions catalogue, independent of any role.
    /// </summary>
    Task<IReadOnlyList<PermissionDto>> ListPermissionsAsync(CancellationToken cancellationToken = default);
}
