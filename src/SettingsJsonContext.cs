namespace XSettings.Generated
{
    using System.Text.Json.Serialization;

    /// <summary>
    /// Source-generated JSON serialization context for types used in config.
    /// This enables Native AOT compilation without requiring reflection-based serialization.
    /// </summary>
    [JsonSourceGenerationOptions(
        WriteIndented = false,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        DefaultIgnoreCondition = JsonIgnoreCondition.Never,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(XSettings.Generated.Models.Feature1Settings))]
    [JsonSerializable(typeof(XSettings.Generated.Models.UserNotificationsSettings))]
    public partial class SettingsJsonContext : JsonSerializerContext
    {
    }
}
