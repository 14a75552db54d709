/*
 * Reads and writes both settings models through the source-generated SettingsJsonContext.
 */
using System.Text.Json;
using XSettings.Generated.Enums;
using XSettings.Generated.Models;
using Xunit;

namespace XSettings.Generated.Tests;

public class SettingsJsonContextTests
{
    [Fact]
    public void BothModels_RoundTrip_WithModeByItsNames()
    {
        // Only Mode is set, so the output shows the model defaults timeout 30 and isEnabled false,
        // with camel-case names and the enum written as its lowercase name.
        var json = JsonSerializer.Serialize(new Feature1Settings { Mode = Mode.Sandbox }, SettingsJsonContext.Default.Feature1Settings);
        Assert.Equal("""{"mode":"sandbox","timeout":30,"isEnabled":false}""", json);
        var feature1 = JsonSerializer.Deserialize("""{"mode":"live","timeout":30,"isEnabled":true}""", SettingsJsonContext.Default.Feature1Settings);
        // The expected value leaves Timeout at its default, which matches the 30 in the input.
        Assert.Equal(new Feature1Settings { Mode = Mode.Live, IsEnabled = true }, feature1);

        var notifications = new UserNotificationsSettings { SmsEnabled = true, EmailEnabled = false };
        json = JsonSerializer.Serialize(notifications, SettingsJsonContext.Default.UserNotificationsSettings);
        // isEnabled is not set in the initializer, so it is written with its default false.
        Assert.Equal("""{"isEnabled":false,"smsEnabled":true,"emailEnabled":false}""", json);
        Assert.Equal(notifications, JsonSerializer.Deserialize(json, SettingsJsonContext.Default.UserNotificationsSettings));
    }
}
