using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// Counts of the simulation mechanisms (status effects) running, per definition.
    /// </summary>
    public class SimulationMechanismManager
    {
        private readonly Dictionary<CharacterStatusEffectBaseDefinition, int> _counts = new Dictionary<CharacterStatusEffectBaseDefinition, int>();

        /// <summary> How many of the definition's effects run now; 0 for one never counted. </summary>
        public int GetCount(CharacterStatusEffectBaseDefinition definition)
        {
            return definition != null && _counts.TryGetValue(definition, out int count) ? count : 0;
        }
    }
}
