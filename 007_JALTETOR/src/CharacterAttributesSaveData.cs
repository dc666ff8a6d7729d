namespace JALTETOR
{
	/// <summary>
	/// One entry per tracked need, plus multipliers that scale energy and fun changes.
	/// </summary>
	public struct CharacterAttributesSaveData
	{
            public CharacterAttributeValueSaveData Energy;
            public CharacterAttributeValueSaveData Happiness;
            public CharacterAttributeValueSaveData Hygiene;
            public CharacterAttributeValueSaveData Hunger;
            public CharacterAttributeValueSaveData Thirst;
            public CharacterAttributeValueSaveData Toilet;
            public CharacterAttributeValueSaveData Litter;
            public CharacterAttributeValueSaveData Social;
            public CharacterAttributeValueSaveData Fun;
            public CharacterAttributeValueSaveData Health;
            public CharacterAttributeValueSaveData Sober;
            public float                           EnergyMultiplier;
            public float                           FunModifierMultiplier;
	}
}
