/*
 * Maps a conflict message supplied by the caller to HTTP 409.
 */
namespace DalraZo.Application.Exceptions;

public sealed class ConflictException : AppException
{
    public ConflictException(string message) : base(message)
    {
    }

    public override int StatusCode => 409;
}
