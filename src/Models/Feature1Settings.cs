using System.Text.Json.Serialization;
using Settings.Client.Abstractions;
using XSettings.Generated.Enums;

namespace XSettings.Generated.Models;

/// <summary>
/// Represents Feature1 settings.
/// </summary>
/// <remarks>
/// This class is immutable and read-only after construction.
/// It can be used to store and retrieve Feature1 settings.
/// </remarks>
[FeatureSettings("Feature1", 2)]
public record Feature1Settings {
    /// <summary>
    /// Gets or sets the mode.
    /// </summary>
    [JsonPropertyName("mode")]
    public Mode Mode { get; init; } = default;

    /// <summary>
    /// Gets or sets a value for the timeout.
    /// </summary>
    [JsonPropertyName("timeout")]
    public int? Timeout { get; init; } = 30;

    /// <summary>
    /// Gets or sets a value indicating whether the feature is enabled.
    /// </summary>
    [JsonPropertyName("isEnabled")]
    public bool IsEnabled { get; init; } = false;


}
