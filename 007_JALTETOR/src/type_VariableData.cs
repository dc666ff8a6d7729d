using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A set of named animation variable values to apply to an item's animation graph.
    /// </summary>
    public struct type_VariableData
    {
        private Dictionary<string, float> _values;

        public IReadOnlyDictionary<string, float> Values => _values ??= new Dictionary<string, float>();

        public void UpdateVariable(string name, float value)
        {
            _values ??= new Dictionary<string, float>();
            _values[name] = value;
        }
    }
}
