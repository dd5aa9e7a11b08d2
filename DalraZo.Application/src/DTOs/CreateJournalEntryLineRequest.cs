/*
 * One line of a new journal entry, made of an account_id and optional Debit, Credit and Remarks.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class CreateJournalEntryLineRequest
{
    [JsonPropertyName("account_id")]
    public int AccountId { get; init; }

    public decimal? Debit { get; init; }

    public decimal? Credit { get; init; }

    public string? Remarks { get; init; }
}
