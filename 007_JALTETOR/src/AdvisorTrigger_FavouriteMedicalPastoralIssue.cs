/*
 * Defines an advisor trigger, derived from AdvisorTrigger_Favourite, with separate localised
 * strings for medical and pastoral issues. Its private instance type keeps a list of records and
 * declares handlers for MedicalIssueAcquired and PastoralIssueAcquired events. It also has an
 * AddCharacter helper that takes a character together with both care definitions.
 */
using System.Collections.Generic;
using JALTETOR.CharacterEvents.Character;
using Unity.Collections;
using Unity.Entities;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class AdvisorTrigger_FavouriteMedicalPastoralIssue : AdvisorTrigger_Favourite
{
	public BELLENO.Core.Localisation.LocalisedString LocMedical;

	public BELLENO.Core.Localisation.LocalisedString LocPastoral;

	public override AdvisorTrigger CreateAdvisorTrigger()
	{
		return null;
	}

	private class Instance : FavouriteInstance
	{
		/// <summary>
		/// Each record pairs a character entity with a medical-care and a pastoral-care status
		/// effect definition, matching the three parameters of AddCharacter.
		/// </summary>
		private class Record
		{
			public Entity Character;
			public CharacterStatusEffectDefinitionMedicalCare Medical;
			public CharacterStatusEffectDefinitionPastoralCare Pastoral;
		}

		private List<Record> _records;

		private AdvisorTrigger_FavouriteMedicalPastoralIssue Definition { get; }

		public override void Destroy()
		{
		}

		private void OnMedicalIssueAcquired(MedicalIssueAcquired e)
		{
		}

		private void OnPastoralIssueAcquired(PastoralIssueAcquired e)
		{
		}

		private void AddCharacter(Entity character, CharacterStatusEffectDefinitionMedicalCare medical, CharacterStatusEffectDefinitionPastoralCare pastoral)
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
