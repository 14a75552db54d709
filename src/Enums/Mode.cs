/*
 * Defines the three operating modes; Test, listed first, is the default value.
 */
using System.Text.Json.Serialization;
namespace XSettings.Generated.Enums;

public enum Mode {
    [JsonPropertyName("test")]
    Test,
    [JsonPropertyName("live")]
    Live,
    [JsonPropertyName("sandbox")]
    Sandbox
}
