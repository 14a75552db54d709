/*
 * Static table listing each feature with its schema version, settings model name and the scopes it
 * may be requested at.
 */
namespace XSettings.Generated;

internal static class FeaturesMetadata
{
    public static readonly FeatureInfo[] Features =
    {
        new FeatureInfo("Feature1", 2, "Feature1Settings", new[] { "dealer", "store" }),
        new FeatureInfo("UserNotifications", 1, "UserNotificationsSettings", new[] { "default", "dealer", "store" })
    };
}

internal record FeatureInfo(string Name, int Version, string ClassName, string[] AllowedScopes);
