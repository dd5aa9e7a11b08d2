/*
 * Reports a sign-in lockout as HTTP 423 and exposes the time the lock ends as context.
 */
using System.Globalization;

namespace DalraZo.Application.Exceptions;

public sealed class AccountLockedException : AppException
{
    private readonly DateTime _lockedUntilUtc;

    public AccountLockedException(DateTime lockedUntilUtc)
        : base("This account is temporarily locked due to repeated failed sign-in attempts. Try again later.")
    {
        _lockedUntilUtc = lockedUntilUtc;
    }

    public override int StatusCode => 423;

    /// <summary>
    /// Builds a new dictionary on each read and formats lockedUntil with the round-trip O pattern
    /// under the invariant culture.
    /// </summary>
    public override IReadOnlyDictionary<string, string>? Context => new Dictionary<string, string>
    {
        ["lockedUntil"] = _lockedUntilUtc.ToString("O", CultureInfo.InvariantCulture)
    };
}
