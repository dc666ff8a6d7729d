/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, configured by a float
 * Threshold and one localised happiness string. Its private instance type holds a list of student
 * entities and overrides the summary and the message priority, but it declares no Destroy override
 * or event handlers.
 */
using System.Collections.Generic;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteHappiness : AdvisorTrigger_Favourite
{
	public float Threshold;

	public BELLENO.Core.Localisation.LocalisedString LocHappiness;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		private List<Entity> _students;

		private AdvisorTrigger_FavouriteHappiness Definition { get; }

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
