using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The environment attribute a game item gives off: the map asset it draws with, and how much
    /// its upgrades raise each attribute.
    /// </summary>
    public class GameItemAttribute
    {
        public UnityEngine.ScriptableObject ScriptableObject;

        public bool CanBeMaintained;

        private readonly Dictionary<EnvironmentAttributeMap.Attribute, float> _upgradeImpacts = new Dictionary<EnvironmentAttributeMap.Attribute, float>();

        public void SetUpgradesImpact(EnvironmentAttributeMap.Attribute attribute, float impact) => _upgradeImpacts[attribute] = impact;

        public float UpgradesImpactAttribute(EnvironmentAttributeMap.Attribute attribute) => _upgradeImpacts.TryGetValue(attribute, out float impact) ? impact : 0f;
    }
}
