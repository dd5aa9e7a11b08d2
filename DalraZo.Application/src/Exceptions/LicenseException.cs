namespace DalraZo.Application.Exceptions;

/// <summary>
/// Application-layer exception for subscription/licensing errors. HTTP status and optional companion data
/// are supplied by the caller.
/// </summary>
public sealed class LicenseException : AppException
{
    private readonly int _statusCode;
    private readonly IReadOnlyDictionary<string, string>? _context;

    /// <summary>
    /// The status code is taken as given with no range check, so any integer passes through to
    /// StatusCode.
    /// </summary>
    public LicenseException(string message, int statusCode, IReadOnlyDictionary<string, string>? context = null)
        : base(message)
    {
        _statusCode = statusCode;
        // The dictionary reference is stored as passed, not copied.
        _context = context;
    }

    public override int StatusCode => _statusCode;

    public override IReadOnlyDictionary<string, string>? Context => _context;
}
