using System.Text.Json.Serialization;
using Settings.Client.Abstractions;

namespace XSettings.Generated.Models;

/// <summary>
/// Represents UserNotifications settings.
/// </summary>
/// <remarks>
/// This class is immutable and read-only after construction.
/// It can be used to store and retrieve UserNotifications settings.
/// </remarks>
[FeatureSettings("UserNotifications", 1)]
public record UserNotificationsSettings {
    /// <summary>
    /// Gets or sets a value indicating whether the feature is enabled.
    /// </summary>
    [JsonPropertyName("isEnabled")]
    public bool IsEnabled { get; init; } = false;

    /// <summary>
    /// Gets or sets a value indicating whether the sms is enabled.
    /// </summary>
    [JsonPropertyName("smsEnabled")]
    public bool SmsEnabled { get; init; } = false;

    /// <summary>
    /// Gets or sets a value indicating whether the email is enabled.
    /// </summary>
    [JsonPropertyName("emailEnabled")]
    public bool EmailEnabled { get; init; } = true;


}
