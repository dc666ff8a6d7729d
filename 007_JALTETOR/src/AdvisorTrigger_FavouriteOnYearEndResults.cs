/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, with three localised strings
 * for failing, passing and graduating. Its private instance type holds a list of student entities
 * and an AddStudent helper. It also has handlers for the Failed, PassedYear and Graduated events,
 * one for each of the three outcome strings.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteOnYearEndResults : AdvisorTrigger_Favourite
{
	public BELLENO.Core.Localisation.LocalisedString LocFailed;

	public BELLENO.Core.Localisation.LocalisedString LocPassed;

	public BELLENO.Core.Localisation.LocalisedString LocGraduated;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		private List<Entity> _students;

		private AdvisorTrigger_FavouriteOnYearEndResults Definition { get; }

		public override void Destroy()
		{
		}

		private void AddStudent(Entity student)
		{
		}

		private void OnFailed(Failed e)
		{
		}

		private void OnGraduated(Graduated e)
		{
		}

		private void OnPassedYear(PassedYear e)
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
