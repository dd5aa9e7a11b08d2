using System.Text.Json;
using System.Text.Json.Serialization;

namespace DalraZo.Updater;

/// <summary>
/// Deployment constants for the running instance, read from a JSON settings
/// file so every updater process agrees on the target.
/// </summary>
public sealed record UpdaterConfig(
    [property: JsonPropertyName("service_name")] string ServiceName,
    [property: JsonPropertyName("db_service_name")] string DbServiceName,
    [property: JsonPropertyName("health_check_url")] string HealthCheckUrl)
{
    /// <summary>
    /// Property names are matched without regard to case, so a settings file written with different
    /// casing still binds to these fields.
    /// </summary>
    private static readonly JsonSerializerOptions JsonOptions =
        new() { PropertyNameCaseInsensitive = true };

    /// <summary>
    /// Any failure here propagates to the caller: a missing file, a read error or invalid JSON all
    /// throw rather than yield defaults.
    /// </summary>
    public static UpdaterConfig Load(string path)
    {
        string json = File.ReadAllText(path);
        return JsonSerializer.Deserialize<UpdaterConfig>(json, JsonOptions)
               ?? throw new InvalidOperationException($"{path} is empty or malformed.");
    }
}
