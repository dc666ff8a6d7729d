/*
 * Holds the designer-set data for one course module asset: localised text, colour, room type,
 * duration, scheduling period, class events and size, behaviour graphs for students, teachers and
 * spectators, and money rewards per grade. A derived ghost variant adds spawn data.
 */
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine.Serialization;

namespace JALTETOR;

using BELLENO.Core.Logging;
using UnityEngine;

public class CourseModuleDefinition : ScriptableObjectWithID , IValidateData
{
	public LocalisedString Name;
	public LocalisedString Description;
	public Color Color;
	public RoomType RoomType;
	public int Duration;
	/// <summary>
	/// Both period fields default to -1 when the asset leaves them unset.
	/// </summary>
	public int PredeterminedPeriod = -1;
	public int PredeterminedPeriodFallback = -1;
	public CourseModuleEvent[] ClassEvents;
	public int ClassSize = 60;
	public float XPMultiplier;
	public string TannoyMissingRoom;
	public string TannoyMissingTeacher;
	public QualificationDefinition Qualification;
	public GraphDefinition GraphStudent;
	public GraphDefinition GraphTeacher;
	public GraphDefinition GraphSpectator;
	public float SpectatorFreeTimeScore;
	public StudentProjectDefinition StudentProject;
	public CourseModuleDefinition BackupCourseModule;

	/// <summary>
	/// SerializeReference makes Unity store each list element with its concrete RoomModifier
	/// subclass, not only the base type's fields.
	/// </summary>
	[SerializeReference]
	public List<RoomModifier> Modifiers;
	public GradeMoneyRewards GradeMoneyRewards;
	/// <summary>
	/// Resolved from Name on each read; nothing is cached.
	/// </summary>
	public string DisplayName => Name.GetLocalisedString();
	
	public string ValidationText {  get; set; }
	public LogLevel ValidationLevel { get; set; }
	public void ValidateDataInternal(bool withRuntimeLog, Object asset)
	{
	}
}

public class CourseModuleGhostsDefinition : CourseModuleDefinition
{
	public GhostSpawnData SpawnData;
}
