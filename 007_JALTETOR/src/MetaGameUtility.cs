using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// Reads the metagame's feature values.
/// </summary>
public static class MetaGameUtility
{
    /// <summary> The value the genome holds for the key, or the default when it holds none. </summary>
    public static float GetDclrRollbackValueFromGenome(IReadOnlyDictionary<string, float> genome, string key, float defaultValue)
    {
        return genome != null && genome.TryGetValue(key, out float value) ? value : defaultValue;
    }
}
