/*
 * Base for application errors that carry an HTTP status code and optional string context.
 */
namespace DalraZo.Application.Exceptions;

public abstract class AppException : Exception
{
    protected AppException(string message) : base(message)
    {
    }

    public abstract int StatusCode { get; }

    public virtual IReadOnlyDictionary<string, string>? Context => null;
}
