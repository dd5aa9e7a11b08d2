/*
 * Reports a missing entity as HTTP 404, with either a free message or one built from the entity
 * name and key.
 */
namespace DalraZo.Application.Exceptions;

public sealed class NotFoundException : AppException
{
    public NotFoundException(string message) : base(message)
    {
    }

    public NotFoundException(string entityName, object key)
        : base($"{entityName} with id '{key}' was not found.")
    {
    }

    public override int StatusCode => 404;
}
