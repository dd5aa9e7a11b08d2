/*
 * Converts a User domain entity into a UserDto asynchronously.
 */
using DalraZo.Application.DTOs;
using DalraZo.Domain.Entities;

namespace DalraZo.Application.Interfaces;

public interface IUserPresenter
{
    Task<UserDto> PresentAsync(User user, CancellationToken cancellationToken = default);
}
