/*
 * Read model of a saved journal entry and its lines. Each JournalEntryLineDto points back to its
 * entry through JournalEntryId and to an account through AccountId.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class JournalEntryDto
{
    public int Id { get; init; }

    [JsonPropertyName("entry_number")]
    public string EntryNumber { get; init; } = string.Empty;

    [JsonPropertyName("branch_id")]
    public int? BranchId { get; init; }

    /// <summary>
    /// Not nullable, unlike the EntryDate in CreateJournalEntryRequest, so when it is unset it
    /// holds DateOnly's default value.
    /// </summary>
    [JsonPropertyName("entry_date")]
    public DateOnly EntryDate { get; init; }

    public string Description { get; init; } = string.Empty;

    [JsonPropertyName("reference_type")]
    public string? ReferenceType { get; init; }

    [JsonPropertyName("reference_id")]
    public int? ReferenceId { get; init; }

    [JsonPropertyName("created_by")]
    public int? CreatedBy { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }

    /// <summary>
    /// Defaults to an empty array instead of null when no lines are set.
    /// </summary>
    public IReadOnlyList<JournalEntryLineDto> Lines { get; init; } = Array.Empty<JournalEntryLineDto>();
}

public sealed class JournalEntryLineDto
{
    public int Id { get; init; }

    [JsonPropertyName("journal_entry_id")]
    public int JournalEntryId { get; init; }

    [JsonPropertyName("account_id")]
    public int AccountId { get; init; }

    /// <summary>
    /// Unlike in the request line, Debit and Credit are not nullable here and default to zero when
    /// unset.
    /// </summary>
    public decimal Debit { get; init; }

    public decimal Credit { get; init; }

    public string? Remarks { get; init; }

    [JsonPropertyName("created_at")]
    public DateTime? CreatedAt { get; init; }
}
