/*
 * Serializable definition with target points, an EAttribute, an ECharacterType and a description;
 * CreateSubGoal hands it to a new SubGoal_ImproveAttribute.
 */
using System;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	[Serializable]
	public class SubGoal_ImproveAttributeDefinition : SubGoalDefinition
	{
		public override bool KeepRunningIfComplete
		{
			get
			{
				return false;
			}
		}

		public override ISubGoal CreateSubGoal()
		{
			return new SubGoal_ImproveAttribute(this);
		}

		/// <summary>
		/// The icon is chosen by passing Attribute to F_H.GetIconForAttribute, so changing the
		/// attribute changes the icon.
		/// </summary>
		public override AssetReferenceAtlasedSprite GetSubgoalIcon()
		{
			return F_H.GetIconForAttribute(this.Attribute);
		}

		public LocalisedString Description;

		public float TargetPoints;

		public EAttribute Attribute;

		public ECharacterType CharacterType;
	}
}
