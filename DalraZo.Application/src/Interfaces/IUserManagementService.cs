/*
 * Declares user administration: listing, lookup, create, update and delete, plus two password
 * operations. Administrative calls carry a nullable acting user id.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

public interface IUserManagementService
{
    Task<IReadOnlyList<UserDto>> ListAsync(CancellationToken cancellationToken = default);

    Task<UserDto> FindAsync(int id, CancellationToken cancellationToken = default);

    Task<UserDto> CreateAsync(CreateUserRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<UserDto> UpdateAsync(int id, UpdateUserRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Sets a new password for the given user id; unlike ChangeOwnPasswordAsync it takes no current
    /// password.
    /// </summary>
    Task ResetPasswordAsync(int id, string newPassword, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Requires the current password alongside the new one and takes no separate acting user id.
    /// </summary>
    Task ChangeOwnPasswordAsync(int userId, string currentPassword, string newPassword, CancellationToken cancellationToken = default);
}
