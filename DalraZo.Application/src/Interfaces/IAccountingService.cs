/*
 * Declares the accounting contract: chart-of-account CRUD keyed by integer id, journal entry
 * listing and creation, and four statement queries that take an optional branch and date bounds.
 * Each write call carries a nullable acting user id next to its request, and every method takes a
 * cancellation token with a default.
 */
using DalraZo.Application.DTOs;

namespace DalraZo.Application.Interfaces;

/// <summary>Owns Chart of Accounts, (deferred) journal entries, and the built-in financial statements.</summary>
public interface IAccountingService
{
    Task<IReadOnlyList<ChartOfAccountDto>> ListAccountsAsync(string? type, string? status, string? search, CancellationToken cancellationToken = default);

    Task<ChartOfAccountDto?> FindAccountAsync(int id, CancellationToken cancellationToken = default);

    Task<ChartOfAccountDto> CreateAccountAsync(CreateAccountRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task<ChartOfAccountDto> UpdateAccountAsync(int id, UpdateAccountRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    Task DeleteAccountAsync(int id, int? actingUserId, CancellationToken cancellationToken = default);

    Task<IReadOnlyList<JournalEntryDto>> ListEntriesAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<JournalEntryDto?> GetEntryAsync(int id, CancellationToken cancellationToken = default);

    Task<JournalEntryDto> CreateEntryAsync(CreateJournalEntryRequest request, int? actingUserId, CancellationToken cancellationToken = default);

    /// <summary>
    /// Trial balance and balance sheet take one as-of date, while profit and loss takes a from/to
    /// range. This matches a point-in-time statement versus a period statement.
    /// </summary>
    Task<TrialBalanceDto> TrialBalanceAsync(int? branchId, DateOnly? asOf, CancellationToken cancellationToken = default);

    Task<ProfitAndLossDto> ProfitAndLossAsync(int? branchId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);

    Task<BalanceSheetDto> BalanceSheetAsync(int? branchId, DateOnly? asOf, CancellationToken cancellationToken = default);

    /// <summary>
    /// Unlike the other statements, the ledger is keyed by one account id and its result is
    /// nullable, so callers must check it before use.
    /// </summary>
    Task<LedgerDto?> LedgerAsync(int accountId, DateOnly? from, DateOnly? to, CancellationToken cancellationToken = default);
}
