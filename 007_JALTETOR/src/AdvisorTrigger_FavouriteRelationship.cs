/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, with one localised
 * relationship string. Unlike the entity lists in the other favourite triggers, its private
 * instance type stores Relationship values directly. It declares a RelationshipLevelUp handler and
 * an AddRelationship helper that takes a StudentInstance together with the Relationship.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteRelationship : AdvisorTrigger_Favourite
{
	public BELLENO.Core.Localisation.LocalisedString LocRelationship;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		private List<Relationship> _relationships;

		private AdvisorTrigger_FavouriteRelationship Definition { get; }

		public override void Destroy()
		{
		}

		private void OnRelationshipLevelUp(RelationshipLevelUp e)
		{
		}

		private void AddRelationship(StudentInstance student, Relationship relationship)
		{
		}

		public override string GetSummary(out AssetReferenceAtlasedSprite icon)
		{
			icon = null;
			return null;
		}

		protected override Advisor.PriorityLevel GetMessagePriority()
		{
			return default(Advisor.PriorityLevel);
		}
	}
}
