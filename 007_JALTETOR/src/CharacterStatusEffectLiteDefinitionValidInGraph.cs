/*
 * Holds the lightweight data of a graph-limited status effect: its definition number and its male
 * and female localised names, without the name-key shortcuts the other lite assets expose.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	public class CharacterStatusEffectLiteDefinitionValidInGraph : ScriptableObjectWithID, IEquatable<CharacterStatusEffectDefinitionValidInGraph>, ILiteDefinition
	{
		public int DefinitionID;
		public LocalisedString LocalisedNameMale;
		public LocalisedString LocalisedNameFemale;

		public bool Equals(CharacterStatusEffectDefinitionValidInGraph other)
		{
			return default(bool);
		}

		int ILiteDefinition.DefinitionID
		{
			get
			{
				return default(int);
			}
			set
			{
			}
		}
	}
}
