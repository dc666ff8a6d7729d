/*
 * Declares the award categories, a config asset listing award definitions, and save data holding
 * research totals and the IDs of won awards; the event passes on a set of awards won.
 */
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Game;
using UnityEngine;

namespace JALTETOR;

public enum AwardType
{
	BestAcademicResults,
	BestClubs,
	BestResearchUniversity,
	CampusOfTheYear,
	EmployerOfTheYear,
	Relationships,
	ResearcherOfTheYear,
	RisingStar,
	StudentOfTheYear,
	StudentsChoice,
	TeacherOfTheYear
}

public class AwardsManagerConfig : ScriptableObjectWithID
{
	public Award[] Awards;
}

public struct AwardsManager_SaveData
{
	public float TotalResearchPointsGenerated;

	public int TotalResearchProjectsCompleted;

	/// <summary>
	/// The IDs of the award definitions won.
	/// </summary>
	public int[] Awards;
}

public class AwardsWonEvent : IGameEvent
{
	/// <summary>
	/// Because this is a HashSet, each award appears at most once per event.
	/// </summary>
	public HashSet<Award> Awards;
}
