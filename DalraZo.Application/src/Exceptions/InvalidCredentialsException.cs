/*
 * Reports a failed sign-in as HTTP 401 with one fixed message.
 */
namespace DalraZo.Application.Exceptions;

public sealed class InvalidCredentialsException : AppException
{
    public InvalidCredentialsException()
        : base("Invalid email/username or password.")
    {
    }

    public override int StatusCode => 401;
}
