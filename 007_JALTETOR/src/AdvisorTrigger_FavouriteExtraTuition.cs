/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, with one localised string for
 * completed extra tuition. Its private instance type holds a list of student entities and declares
 * a handler for ExtraTuitionComplete events. It also overrides Destroy, the summary text with its
 * sprite icon, and the message priority.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteExtraTuition : AdvisorTrigger_Favourite
{
	public BELLENO.Core.Localisation.LocalisedString LocComplete;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		private List<Entity> _students;

		private AdvisorTrigger_FavouriteExtraTuition Definition { get; }

		public override void Destroy()
		{
		}

		private void OnComplete(ExtraTuitionComplete e)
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
