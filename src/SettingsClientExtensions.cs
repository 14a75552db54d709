/*
 * Typed extension methods on ISettingsClient fetch one feature's settings model for a dealer or
 * store id. Each plain overload passes the feature name, scope string, id and the feature's schema
 * version to GetFeatureSettingsAsync, then turns an unsuccessful result into null. Each selector
 * overload awaits the matching plain overload and projects the model through a caller-supplied
 * function. The version and scope literals mirror the entries in FeaturesMetadata, so a version
 * change there has to be repeated here.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Settings.Client.Abstractions;
using XSettings.Generated.Models;

namespace XSettings.Generated;

public static class SettingsClientExtensions
{
    public static async Task<global::XSettings.Generated.Models.Feature1Settings?> GetFeature1SettingsByDealerAsync(
        this ISettingsClient client,
        string dealerId,
        bool mergeHierarchy = true,
        CancellationToken ct = default)
    {
        // The version literal 2 matches Feature1's entry in FeaturesMetadata; mergeHierarchy and
        // ct are passed through unchanged.
        var result = await client.GetFeatureSettingsAsync<global::XSettings.Generated.Models.Feature1Settings>(
            "Feature1", "dealer", dealerId, 2, null, mergeHierarchy, ct);
        // Any failed result becomes null, so callers cannot tell a failure from absent settings;
        // the ! only silences the nullable warning and does not check Value.
        return result.IsSuccess ? result.Value! : null;
    }

    public static async Task<global::XSettings.Generated.Models.Feature1Settings?> GetFeature1SettingsByStoreAsync(
        this ISettingsClient client,
        string storeId,
        bool mergeHierarchy = true,
        CancellationToken ct = default)
    {
        var result = await client.GetFeatureSettingsAsync<global::XSettings.Generated.Models.Feature1Settings>(
            "Feature1", "store", storeId, 2, null, mergeHierarchy, ct);
        // The store scope asks for the same version 2 as the dealer scope; only the scope string
        // and id differ.
        return result.IsSuccess ? result.Value! : null;
    }

        public static async Task<TResult?> GetFeature1SettingsByDealerAsync<TResult>(
            this ISettingsClient client,
            string dealerId,
            Func<Feature1Settings, TResult> selector,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            var model = await GetFeature1SettingsByDealerAsync(client, dealerId, mergeHierarchy, ct);
            // TResult is unconstrained, so for a value type such as int, TResult? is plain int and
            // a missing model yields 0 rather than null; the selector runs only when a model was
            // found.
            return model is null ? default : selector(model);
        }

        public static async Task<TResult?> GetFeature1SettingsByStoreAsync<TResult>(
            this ISettingsClient client,
            string storeId,
            Func<Feature1Settings, TResult> selector,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            var model = await GetFeature1SettingsByStoreAsync(client, storeId, mergeHierarchy, ct);
            return model is null ? default : selector(model);
        }

        public static async Task<global::XSettings.Generated.Models.UserNotificationsSettings?> GetUserNotificationsSettingsByDealerAsync(
            this ISettingsClient client,
            string dealerId,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            // UserNotifications is requested at schema version 1, matching its entry in
            // FeaturesMetadata.
            var result = await client.GetFeatureSettingsAsync<global::XSettings.Generated.Models.UserNotificationsSettings>(
                "UserNotifications", "dealer", dealerId, 1, null, mergeHierarchy, ct);
            return result.IsSuccess ? result.Value! : null;
        }

        public static async Task<global::XSettings.Generated.Models.UserNotificationsSettings?> GetUserNotificationsSettingsByStoreAsync(
            this ISettingsClient client,
            string storeId,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            var result = await client.GetFeatureSettingsAsync<global::XSettings.Generated.Models.UserNotificationsSettings>(
                "UserNotifications", "store", storeId, 1, null, mergeHierarchy, ct);
            return result.IsSuccess ? result.Value! : null;
        }

        public static async Task<TResult?> GetUserNotificationsSettingsByDealerAsync<TResult>(
            this ISettingsClient client,
            string dealerId,
            Func<UserNotificationsSettings, TResult> selector,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            var model = await GetUserNotificationsSettingsByDealerAsync(client, dealerId, mergeHierarchy, ct);
            // As with Feature1, a null model returns default without calling the selector.
            return model is null ? default : selector(model);
        }

        public static async Task<TResult?> GetUserNotificationsSettingsByStoreAsync<TResult>(
            this ISettingsClient client,
            string storeId,
            Func<UserNotificationsSettings, TResult> selector,
            bool mergeHierarchy = true,
            CancellationToken ct = default)
        {
            var model = await GetUserNotificationsSettingsByStoreAsync(client, storeId, mergeHierarchy, ct);
            return model is null ? default : selector(model);
        }
}
