/*
 * Runs the typed extension methods against the in-memory stand-in settings client.
 */
using System.Reflection;
using Settings.Client.Abstractions;
using XSettings.Generated.Enums;
using XSettings.Generated.Models;
using Xunit;

namespace XSettings.Generated.Tests;

public class SettingsClientExtensionsTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the "default" document stored in
    /// MergeHierarchy_ReachesTheClient does not carry over into the other tests.
    /// </summary>
    private readonly InMemorySettingsClient _client = new();

    public SettingsClientExtensionsTests()
    {
        _client.Store("Feature1", 2, "dealer", "d1", """{"mode":"live","timeout":10,"isEnabled":true}""");
        _client.Store("Feature1", 2, "store", "s1", """{"mode":"sandbox","timeout":20}""");
        // This document is stored at a version the typed calls do not ask for (Feature1 is read at
        // 2, UserNotifications at 1), so lookups for "old" miss.
        _client.Store("Feature1", 1, "dealer", "old", "{}");
        _client.Store("UserNotifications", 1, "dealer", "d1", """{"isEnabled":true,"emailEnabled":false}""");
        _client.Store("UserNotifications", 1, "store", "s1", """{"smsEnabled":true}""");
        _client.Store("UserNotifications", 2, "store", "old", "{}");
    }

    [Fact]
    public async Task Feature1_ByDealerAndByStore_ReturnStoredValues()
    {
        Assert.Equal(new Feature1Settings { Mode = Mode.Live, Timeout = 10, IsEnabled = true }, await _client.GetFeature1SettingsByDealerAsync("d1"));
        // Store s1 omits isEnabled and no default document exists in this test, so IsEnabled stays
        // at the model's false.
        Assert.Equal(new Feature1Settings { Mode = Mode.Sandbox, Timeout = 20 }, await _client.GetFeature1SettingsByStoreAsync("s1"));
    }

    [Fact]
    public async Task UserNotifications_ByDealerAndByStore_ReturnStoredValues_AndKeepDefaults()
    {
        Assert.Equal(new UserNotificationsSettings { IsEnabled = true, EmailEnabled = false }, await _client.GetUserNotificationsSettingsByDealerAsync("d1"));
        // s1 never sets emailEnabled, yet it reads as true because deserializing leaves an absent
        // property at the model's initial value.
        Assert.Equal(new UserNotificationsSettings { SmsEnabled = true, EmailEnabled = true }, await _client.GetUserNotificationsSettingsByStoreAsync("s1"));
    }

    [Fact]
    public async Task Selectors_ProjectTheModel_OrReturnDefaultWithoutCallingTheSelector()
    {
        Assert.Equal(10, await _client.GetFeature1SettingsByDealerAsync("d1", s => s.Timeout));
        Assert.Equal(20, await _client.GetFeature1SettingsByStoreAsync("s1", s => s.Timeout));
        Assert.False(await _client.GetUserNotificationsSettingsByDealerAsync("d1", s => s.EmailEnabled));
        Assert.True(await _client.GetUserNotificationsSettingsByStoreAsync("s1", s => s.SmsEnabled));

        // These selectors throw if they run, so each 0 below proves that a missing document yields
        // default(int) without the selector being called.
        Func<Feature1Settings, int> feature1Selector = _ => throw new InvalidOperationException("selector called");
        Func<UserNotificationsSettings, int> notificationsSelector = _ => throw new InvalidOperationException("selector called");
        Assert.Equal(0, await _client.GetFeature1SettingsByDealerAsync("none", feature1Selector));
        Assert.Equal(0, await _client.GetFeature1SettingsByStoreAsync("none", feature1Selector));
        Assert.Equal(0, await _client.GetUserNotificationsSettingsByDealerAsync("none", notificationsSelector));
        Assert.Equal(0, await _client.GetUserNotificationsSettingsByStoreAsync("none", notificationsSelector));
    }

    [Fact]
    public async Task UnknownIdOrDocumentAtAnotherVersion_GiveNull()
    {
        // A miss for a wrong version and a miss for an unknown id both come back as null, not as a
        // default model.
        Assert.Null(await _client.GetFeature1SettingsByDealerAsync("old"));
        Assert.Null(await _client.GetFeature1SettingsByStoreAsync("unknown"));
        Assert.Null(await _client.GetUserNotificationsSettingsByStoreAsync("old"));
        Assert.Null(await _client.GetUserNotificationsSettingsByDealerAsync("unknown"));
    }

    [Fact]
    public async Task MergeHierarchy_ReachesTheClient()
    {
        _client.Store("Feature1", 2, "default", "", """{"isEnabled":true,"timeout":5}""");

        // The default document gives isEnabled true and timeout 5, then s1 lays mode sandbox and
        // timeout 20 over it, so the result has timeout 20 and isEnabled true.
        Assert.Equal(new Feature1Settings { Mode = Mode.Sandbox, Timeout = 20, IsEnabled = true }, await _client.GetFeature1SettingsByStoreAsync("s1"));
        // With mergeHierarchy false the default document is ignored, and IsEnabled falls back to
        // the model's false.
        Assert.Equal(new Feature1Settings { Mode = Mode.Sandbox, Timeout = 20 }, await _client.GetFeature1SettingsByStoreAsync("s1", mergeHierarchy: false));
    }

    [Fact]
    public void ModelVersions_MatchFeaturesMetadata_AndTheVersionsTheTypedCallsAskFor()
    {
        // The documents above are stored at versions 2 and 1, the ones the typed calls ask for.
        var expected = new[] { ("Feature1", 2), ("UserNotifications", 1) };
        // The sequences are compared in order, so FeaturesMetadata must list Feature1 before
        // UserNotifications.
        Assert.Equal(expected, FeaturesMetadata.Features.Select(f => (f.Name, f.Version)));
        // The null-forgiving operator assumes each model carries FeatureSettingsAttribute; if one
        // lacked it, reading its Name would throw here.
        Assert.Equal(expected, new[] { typeof(Feature1Settings), typeof(UserNotificationsSettings) }
            .Select(t => t.GetCustomAttribute<FeatureSettingsAttribute>()!)
            .Select(a => (a.Name, a.Version)));
    }
}
