/*
 * Result shapes for the accounting reports: trial balance, profit and loss, balance sheet and
 * per-account ledger. TrialBalanceAccountRowDto is reused for the rows of the trial balance and of
 * each balance-sheet section. The ledger nests a ChartOfAccountDto with its dated lines. Every
 * amount is decimal, and the classes compute nothing, so totals, IsBalanced flags and running
 * balances are exactly what the report builder sets.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class TrialBalanceDto
{
    [JsonPropertyName("total_debit")]
    public decimal TotalDebit { get; init; }

    [JsonPropertyName("total_credit")]
    public decimal TotalCredit { get; init; }

    /// <summary>
    /// Set by whoever builds the report; this class never compares TotalDebit with TotalCredit
    /// itself.
    /// </summary>
    [JsonPropertyName("is_balanced")]
    public bool IsBalanced { get; init; }

    /// <summary>
    /// Defaults to an empty array, so a report with no account rows serializes as [] rather than
    /// null.
    /// </summary>
    public IReadOnlyList<TrialBalanceAccountRowDto> Accounts { get; init; } =
        Array.Empty<TrialBalanceAccountRowDto>();
}

public sealed class TrialBalanceAccountRowDto
{
    [JsonPropertyName("account_id")]
    public int AccountId { get; init; }

    public string Code { get; init; } = string.Empty;

    public string Name { get; init; } = string.Empty;

    public string Type { get; init; } = string.Empty;

    [JsonPropertyName("total_debit")]
    public decimal TotalDebit { get; init; }

    [JsonPropertyName("total_credit")]
    public decimal TotalCredit { get; init; }

    [JsonPropertyName("net_balance")]
    public decimal NetBalance { get; init; }
}

/// <summary>
/// Flat figures with no rows. The two margin percentages are stored values; nothing here derives
/// them from the amounts above.
/// </summary>
public sealed class ProfitAndLossDto
{
    [JsonPropertyName("gross_sales")]
    public decimal GrossSales { get; init; }

    public decimal Discount { get; init; }

    [JsonPropertyName("net_sales")]
    public decimal NetSales { get; init; }

    [JsonPropertyName("cost_of_goods_sold")]
    public decimal CostOfGoodsSold { get; init; }

    [JsonPropertyName("gross_profit")]
    public decimal GrossProfit { get; init; }

    [JsonPropertyName("operating_expenses")]
    public decimal OperatingExpenses { get; init; }

    [JsonPropertyName("net_profit")]
    public decimal NetProfit { get; init; }

    [JsonPropertyName("gross_margin_percent")]
    public decimal GrossMarginPercent { get; init; }

    [JsonPropertyName("net_margin_percent")]
    public decimal NetMarginPercent { get; init; }
}

public sealed class BalanceSheetDto
{
    /// <summary>
    /// A calendar date with no time of day, so the report date carries no time zone.
    /// </summary>
    [JsonPropertyName("as_of")]
    public DateOnly AsOf { get; init; }

    /// <summary>
    /// The null! initializers mark the three sections as required; a builder that skips one
    /// produces JSON with null for that section.
    /// </summary>
    public BalanceSheetAssetsDto Assets { get; init; } = null!;

    public BalanceSheetLiabilitiesDto Liabilities { get; init; } = null!;

    public BalanceSheetEquityDto Equity { get; init; } = null!;

    [JsonPropertyName("is_balanced")]
    public bool IsBalanced { get; init; }
}

public sealed class BalanceSheetAssetsDto
{
    [JsonPropertyName("inventory_value")]
    public decimal InventoryValue { get; init; }

    [JsonPropertyName("accounts_receivable")]
    public decimal AccountsReceivable { get; init; }

    public decimal Total { get; init; }

    /// <summary>
    /// Each section defaults its rows to an empty array, so an empty section still serializes a
    /// list.
    /// </summary>
    public IReadOnlyList<TrialBalanceAccountRowDto> Accounts { get; init; } =
        Array.Empty<TrialBalanceAccountRowDto>();
}

public sealed class BalanceSheetLiabilitiesDto
{
    [JsonPropertyName("accounts_payable")]
    public decimal AccountsPayable { get; init; }

    public decimal Total { get; init; }

    public IReadOnlyList<TrialBalanceAccountRowDto> Accounts { get; init; } =
        Array.Empty<TrialBalanceAccountRowDto>();
}

public sealed class BalanceSheetEquityDto
{
    [JsonPropertyName("retained_earnings")]
    public decimal RetainedEarnings { get; init; }

    public decimal Total { get; init; }

    public IReadOnlyList<TrialBalanceAccountRowDto> Accounts { get; init; } =
        Array.Empty<TrialBalanceAccountRowDto>();
}

public sealed class LedgerDto
{
    /// <summary>
    /// Required like the balance-sheet sections: left unset, the account serializes as null.
    /// </summary>
    public ChartOfAccountDto Account { get; init; } = null!;

    [JsonPropertyName("closing_balance")]
    public decimal ClosingBalance { get; init; }

    /// <summary>
    /// Defaults to an empty array, so an account with no entries returns an empty list beside its
    /// closing balance.
    /// </summary>
    public IReadOnlyList<LedgerLineDto> Lines { get; init; } = Array.Empty<LedgerLineDto>();
}

public sealed class LedgerLineDto
{
    public int Id { get; init; }

    [JsonPropertyName("entry_date")]
    public DateOnly EntryDate { get; init; }

    [JsonPropertyName("entry_number")]
    public string EntryNumber { get; init; } = string.Empty;

    public string Description { get; init; } = string.Empty;

    public string? Remarks { get; init; }

    public decimal Debit { get; init; }

    public decimal Credit { get; init; }

    /// <summary>
    /// Stored per line as supplied; the class neither recomputes it from Debit and Credit nor
    /// checks the last line against ClosingBalance.
    /// </summary>
    [JsonPropertyName("running_balance")]
    public decimal RunningBalance { get; init; }
}
