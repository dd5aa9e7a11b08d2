/*
 * Reports an inactive account as HTTP 403 with a fixed message and no constructor arguments.
 */
namespace DalraZo.Application.Exceptions;

public sealed class AccountInactiveException : AppException
{
    public AccountInactiveException()
        : base("This account is inactive. Contact your administrator.")
    {
    }

    public override int StatusCode => 403;
}
