/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, that carries two localised
 * strings, one for club joins and one for level-ups, plus a private instance type. The instance
 * keeps a list of records and declares handlers that take ClubJoined and ClubLevelUp events, along
 * with an AddRecord helper.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Student;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteClubs : AdvisorTrigger_Favourite
{
	public BELLENO.Core.Localisation.LocalisedString LocJoined;
	public BELLENO.Core.Localisation.LocalisedString LocLevelUp;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		/// <summary>
		/// Each record groups a student entity, a club definition and a level, the same three
		/// values that AddRecord takes as parameters.
		/// </summary>
		private class Record
		{
			public Entity Student;
			public ClubDefinition Club;
			public int Level;
		}

		private List<Record> _records;

		private AdvisorTrigger_FavouriteClubs Definition { get; }

		public override void Destroy()
		{
		}

		private void OnClubJoined(ClubJoined e)
		{
		}

		private void OnClubLevelUp(ClubLevelUp e)
		{
		}

		private void AddRecord(Entity student, ClubDefinition club, int level)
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
