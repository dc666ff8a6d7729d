/*
 * Holds a job definition's lightweight data: a definition ID, a localised name and an icon as both
 * a sprite and an addressable reference. Equality against a full StaffJobDefinition compares the
 * ID members, not DefinitionID, and the explicit ILiteDefinition property reads and writes the
 * DefinitionID field.
 */
using System;
using System.Runtime.CompilerServices;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	[Serializable]
	public class StaffJobLiteDefinition : ScriptableObjectWithID, IEquatable<StaffJobDefinition>, ILiteDefinition
	{
		public bool Equals(StaffJobDefinition other)
		{
			return this.ID == other.ID;
		}

		int ILiteDefinition.DefinitionID
		{
			get
			{
				return this.DefinitionID;
			}
			set
			{
				this.DefinitionID = value;
			}
		}

		public int DefinitionID;

		public LocalisedString LocalisedName;

		public Sprite Icon;

		public AssetReferenceAtlasedSprite IconReference;
	}
}
