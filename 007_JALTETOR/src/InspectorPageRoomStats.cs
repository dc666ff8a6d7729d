/*
 * Defines a room inspector page that holds serialized localised labels for room statistics, plus
 * fields meant to cache power and buff modifier widgets. Its Open, Close, Destroy and Update
 * overrides run no statements. Its private queries return fixed results: false, null or zero. No
 * member reads or writes the room, the counters or the widget lists, so they keep their initial
 * values.
 */
using System.Collections.Generic;
using I2.Loc;
using JALTETOR;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InspectorPageRoomStats : InspectorPage
	{
		[SerializeField]
		private LocalisedString _locRoomValue;

		[SerializeField]
		private LocalisedString _locNumberOnCampus;

		[SerializeField]
		private LocalisedString _locClassesRun;

		[SerializeField]
		private LocalisedString _locAssignmentsCompleted;

		[SerializeField]
		private LocalisedString _locEventsRun;

		[SerializeField]
		private LocalisedString _locMedicalIssuesCured;

		[SerializeField]
		private LocalisedString _locPastoralIssuesCured;

		[SerializeField]
		private LocalisedString _locPrivateTuitionSessions;

		[SerializeField]
		private LocalisedString _locMarketingCampaigns;

		[SerializeField]
		private LocalisedString _locResearchProjects;

		[SerializeField]
		private LocalisedString _locTrainingDone;

		[SerializeField]
		private LocalisedString _locPersonalGoalsCompleted;

		[SerializeField]
		private LocalisedString _locRelationshipsDeveloped;

		[SerializeField]
		private LocalisedString _locTotalSleeps;

		[SerializeField]
		private LocalisedString _locToiletVisits;

		[SerializeField]
		private LocalisedString _locShowers;

		[SerializeField]
		private LocalisedString _locBreakVisits;

		[SerializeField]
		private LocalisedString _locArtefactsDiscovered;

		[SerializeField]
		private LocalisedString _locPatientsCured;

		[SerializeField]
		private LocalisedString _locPatientsFailed;

		private RoomInstance _room;

		private int _powerModifiers;

		/// <summary>
		/// Starts at -1, a value no list's Count can equal.
		/// </summary>
		private int _lastNumRoomBuffs = -1;

		private int _lastRoomTypeID;

		/// <summary>
		/// One list per slot. This private field is never assigned in this class, so it stays null.
		/// </summary>
		private List<CharacterModifierUIData>[] _cachePowerModifiers;

		private List<WidgetTextWithIcon> _powerModifierWidgets;

		private List<Buff> _scratchRoomBuffs = new List<Buff>();

		private List<WidgetTextWithIcon> _buffWidgets;

		/// <summary>
		/// Yields zero whatever the page's state.
		/// </summary>
		private int _tempPowerModifiers
		{
			get
			{
				return 0;
			}
		}

		public override void Open(ManagedEntity managedEntity)
		{
		}

		public override void Close()
		{
		}

		public override void Destroy()
		{
		}

		private void RefreshPowerModifiers()
		{
		}

		private void DestroyPowerModifierWidgets()
		{
		}

		/// <summary>
		/// Returns false for any pair of lists, including null or differing ones, so they always
		/// read as unchanged.
		/// </summary>
		private static bool PowerModifiersHaveChanged(List<CharacterModifierUIData> modifiers1, List<CharacterModifierUIData> modifiers2)
		{
			return false;
		}

		/// <summary>
		/// Returns false without looking at any buffs.
		/// </summary>
		private bool RefreshBuffModifiers()
		{
			return false;
		}

		private void DestroyBuffModifierWidgets()
		{
		}

		private bool ShouldUpdateBuffModifiers()
		{
			return false;
		}

		/// <summary>
		/// Returns null for every buff, null included.
		/// </summary>
		private string GetBuffDisplayText(Buff buff)
		{
			return null;
		}

		/// <summary>
		/// The empty body overrides the base per-frame Update and does not call it, so no base
		/// per-frame work runs for this page.
		/// </summary>
		protected override void Update()
		{
		}
	}
}
