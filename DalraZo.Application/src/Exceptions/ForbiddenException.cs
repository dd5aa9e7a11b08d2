/*
 * Maps a forbidden message supplied by the caller to HTTP 403.
 */
namespace DalraZo.Application.Exceptions;

public sealed class ForbiddenException : AppException
{
    public ForbiddenException(string message) : base(message)
    {
    }

    public override int StatusCode => 403;
}
