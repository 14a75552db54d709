/*
 * Defines the three operating modes; Test, listed first, is the default value.
 */
using System.Text.Json.Serialization;
namespace XSettings.Generated.Enums;

[JsonConverter(typeof(JsonStringEnumConverter<Mode>))]
public enum Mode {
    [JsonStringEnumMemberName("test")]
    Test,
    [JsonStringEnumMemberName("live")]
    Live,
    [JsonStringEnumMemberName("sandbox")]
    Sandbox
}
