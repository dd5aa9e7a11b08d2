/*
 * Request body for creating a journal entry: optional snake_case header fields plus its lines.
 */
using System.Text.Json.Serialization;

namespace DalraZo.Application.DTOs;

public sealed class CreateJournalEntryRequest
{
    [JsonPropertyName("branch_id")]
    public int? BranchId { get; init; }

    [JsonPropertyName("entry_date")]
    public DateOnly? EntryDate { get; init; }

    public string? Description { get; init; }

    [JsonPropertyName("reference_type")]
    public string? ReferenceType { get; init; }

    [JsonPropertyName("reference_id")]
    public int? ReferenceId { get; init; }

    /// <summary>
    /// Defaults to an empty array, so an omitted lines field gives an empty list instead of null.
    /// </summary>
    public IReadOnlyList<CreateJournalEntryLineRequest> Lines { get; init; } = Array.Empty<CreateJournalEntryLineRequest>();
}
