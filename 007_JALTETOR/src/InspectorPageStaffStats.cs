/*
 * Lists a staff member's lifetime statistics as label-and-value rows, using serialized localised
 * labels, qualification definitions and integer qualification IDs set in the Unity inspector.
 * AddWidget registers a callback on one WidgetTextAndStat row. When the row runs that callback, it
 * sets the row's label, writes the stat read from StaffStatsManager into its top text, and makes
 * both the text and the row visible.
 */
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class InspectorPageStaffStats : InspectorPage
{
	/// <summary>
	/// Each localised label is the kind of text AddWidget takes as its label and applies to a row
	/// through SetText.
	/// </summary>
	[SerializeField]
	private LocalisedString _locClassesTaught;

	[SerializeField]
	private LocalisedString _locPrivateTuition;

	[SerializeField]
	private LocalisedString _locResearchCompleted;

	[SerializeField]
	private LocalisedString _locResearchPoints;

	[SerializeField]
	private LocalisedString _locMedicalIssuesCured;

	[SerializeField]
	private LocalisedString _locPastoralIssuesCured;

	[SerializeField]
	private LocalisedString _locStudentsAttractedWithMarketing;

	[SerializeField]
	private LocalisedString _locLibraryAssignmentsAssisted;

	[SerializeField]
	private LocalisedString _locSUCustomersServed;

	[SerializeField]
	private LocalisedString _locKioskCustomersServed;

	[SerializeField]
	private LocalisedString _locClubMembersRecruited;

	[SerializeField]
	private LocalisedString _locMaintenanceJobs;

	[SerializeField]
	private LocalisedString _locCleaningJobs;

	[SerializeField]
	private LocalisedString _locUpgradesCompleted;

	[SerializeField]
	private LocalisedString _locInvadersRepelled;

	[SerializeField]
	private LocalisedString _locTimeEmployed;

	[SerializeField]
	private LocalisedString _locYear;

	[SerializeField]
	private LocalisedString _locWagesPaid;

	[SerializeField]
	private LocalisedString _locTrainingCompleted;

	[SerializeField]
	private LocalisedString _locAwardsWon;

	[SerializeField]
	private LocalisedString _locPatientsCured;

	[SerializeField]
	private LocalisedString _locPatientsFailed;

	[SerializeField]
	private LocalisedString _locFiresExtinguished;

	[SerializeField]
	private LocalisedString _locGhostsCaptured;

	/// <summary>
	/// Qualification assets, set in the inspector as references rather than by ID.
	/// </summary>
	[SerializeField]
	private QualificationDefinition _qualificationMedical;

	[SerializeField]
	private QualificationDefinition _qualificationPastoral;

	[SerializeField]
	private QualificationDefinition _qualificationMarketing;

	/// <summary>
	/// These fields identify qualifications by integer ID. Because they are public, other code can
	/// read or change them as well as the inspector.
	/// </summary>
	[SerializeField]
	public int _qualificationIDDoctor;

	[SerializeField]
	public int _qualificationIDNurse;

	[SerializeField]
	public int _qualificationIDExtinguishFires;

	[SerializeField]
	public int _qualificationIDCaptureGhosts;

	public override void Open(ManagedEntity managedEntity)
	{
	}

	/// <summary>
	/// The lambda captures staffStatsManager, staff, label and stat. The value is therefore read
	/// when the widget runs the callback, not when AddWidget is called, so each run shows the
	/// stat's value at that moment.
	/// </summary>
	private void AddWidget(WidgetTextAndStat widget, StaffStatsManager staffStatsManager, StaffInstance staff, LocalisedString label, EStaffStat stat, bool mustBeValid = false)
	{
		widget.AddCallback(delegate(WidgetTextAndStat widgetTextAndStat)
		{
			widgetTextAndStat.SetText(label);
			// The stat is shown with its ToString form, so a value of 12 appears as "12".
			widgetTextAndStat.topText.text = staffStatsManager.GetStat(staff, stat).ToString();
			// Both the top text and the row are switched on, so a row that started inactive
			// becomes visible once it is filled.
			widgetTextAndStat.topText.gameObject.SetActive(true);
			widgetTextAndStat.gameObject.SetActive(true);
		});
	}
}
