/*
 * Stand-in for FeatureSettingsAttribute from the Settings.Client.Abstractions package, which no
 * registry serves.
 */
using System;

namespace Settings.Client.Abstractions;

/// <summary>
/// Marks a settings model with its feature name and schema version.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public sealed class FeatureSettingsAttribute(string name, int version) : Attribute
{
    public string Name { get; } = name;

    public int Version { get; } = version;
}
