/*
 * Issues an access token for a user id together with its lifetime in minutes.
 */
namespace DalraZo.Application.Interfaces;

public interface ITokenService
{
    (string Token, int ExpiresInMinutes) IssueAccessToken(int userId);
}
