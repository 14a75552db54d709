/*
 * Stand-in for the result type of the Settings.Client.Abstractions package, which no registry
 * serves.
 */
namespace Settings.Client.Abstractions;

/// <summary>
/// The answer of <see cref="ISettingsClient.GetFeatureSettingsAsync{TModel}"/>.
/// </summary>
public sealed record SettingsResult<T>(bool IsSuccess, T? Value);
