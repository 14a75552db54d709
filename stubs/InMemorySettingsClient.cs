/*
 * Stand-in for the real settings client, whose settings service is not here: it keeps the settings
 * documents in memory and answers GetFeatureSettingsAsync from them.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using System.Threading.Tasks;

namespace Settings.Client.Abstractions;

/// <summary>
/// An in-memory <see cref="ISettingsClient"/>. A feature's "default" document is stored with scope
/// "default" and an empty id.
/// </summary>
public sealed class InMemorySettingsClient : ISettingsClient
{
    private readonly Dictionary<(string Feature, int Version, string Scope, string Id), JsonObject> _documents = new();

    /// <summary>
    /// Stores a settings document, a JSON object, for a feature, schema version, scope and id.
    /// </summary>
    public void Store(string featureName, int version, string scope, string id, string json) =>
        _documents[(featureName, version, scope, id)] = JsonNode.Parse(json)!.AsObject();

    /// <summary>
    /// Answers unsuccessfully when nothing is stored for the feature, version, scope and id; else
    /// reads the document, laid over the feature's "default" document when mergeHierarchy is true,
    /// into <typeparamref name="TModel"/>.
    /// </summary>
    public Task<SettingsResult<TModel>> GetFeatureSettingsAsync<TModel>(
        string featureName,
        string scope,
        string id,
        int version,
        object? options,
        bool mergeHierarchy,
        CancellationToken ct)
    {
        if (!_documents.TryGetValue((featureName, version, scope, id), out var document))
        {
            return Task.FromResult(new SettingsResult<TModel>(false, default));
        }

        var merged = mergeHierarchy && _documents.TryGetValue((featureName, version, "default", ""), out var defaults)
            ? defaults.DeepClone().AsObject()
            : new JsonObject();

        foreach (var (key, value) in document)
        {
            merged[key] = value?.DeepClone();
        }

        return Task.FromResult(new SettingsResult<TModel>(true, merged.Deserialize<TModel>()));
    }
}
