/*
 * Stand-in for ISettingsClient from the Settings.Client.Abstractions package, which no registry
 * serves: only the member that XSettings.Generated calls.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Settings.Client.Abstractions;

/// <summary>
/// Fetches one feature's settings, read into <typeparamref name="TModel"/>, for a scope and id.
/// </summary>
public interface ISettingsClient
{
    Task<SettingsResult<TModel>> GetFeatureSettingsAsync<TModel>(
        string featureName,
        string scope,
        string id,
        int version,
        object? options,
        bool mergeHierarchy,
        CancellationToken ct);
}
