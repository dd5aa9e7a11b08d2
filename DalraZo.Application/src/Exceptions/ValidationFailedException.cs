/*
 * Reports validation failures as HTTP 422 and exposes the field errors as its Context.
 */
namespace DalraZo.Application.Exceptions;

public sealed class ValidationFailedException : AppException
{
    public ValidationFailedException(string message, IReadOnlyDictionary<string, string>? errors = null)
        : base(message)
    {
        // A null errors argument becomes an empty dictionary, so this constructor never leaves
        // Errors null.
        Errors = errors ?? new Dictionary<string, string>();
    }

    public ValidationFailedException(IReadOnlyDictionary<string, string> errors)
        : base("One or more validation errors occurred.")
    {
        Errors = errors;
    }

    public IReadOnlyDictionary<string, string> Errors { get; }

    public override int StatusCode => 422;

    public override IReadOnlyDictionary<string, string>? Context => Errors;
}
