/*
 * Keeps six zeroed floats per character modifier definition, one per attribute index; adding the
 * same definition twice throws ArgumentException from Dictionary.Add.
 */
using System.Collections.Generic;

namespace JALTETOR;

public class CharacterModifier_AttributeScoresDefinitionTable
{
	private Dictionary<ICharacterModifierDefinition, float[]> _dictionary = new Dictionary<ICharacterModifierDefinition, float[]>();

	public void Add(ICharacterModifierDefinition definition)
	{
		_dictionary.Add(definition, new float[6]);
	}

	public bool TryGetValue(ICharacterModifierDefinition key, out float[] value)
	{
		return _dictionary.TryGetValue(key, out value);
	}

	public void Clear()
	{
		_dictionary.Clear();
	}
}
