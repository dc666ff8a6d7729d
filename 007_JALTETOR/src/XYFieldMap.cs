using System.Collections.Generic;
using Unity.Mathematics;

namespace JALTETOR
{
    /// <summary>
    /// Per-tile values of a campus, one map per value type.
    /// </summary>
    public class XYFieldMap
    {
        public enum ValueType
        {
            Prestige
        }

        private readonly Dictionary<(ValueType, int2), float> _values = new Dictionary<(ValueType, int2), float>();

        public float Get(int2 position, ValueType type) => _values.TryGetValue((type, position), out float value) ? value : 0f;

        public void Set(int2 position, ValueType type, float value) => _values[(type, position)] = value;
    }
}
