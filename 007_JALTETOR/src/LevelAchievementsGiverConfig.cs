/*
 * Holds the ids and thresholds used when awarding level achievements, set on the asset in the
 * inspector and read through read-only properties. Most values are plain ints, plus one float
 * grade score and three id lists. The lists are exposed as IReadOnlyList views of the same
 * serialized lists, so edits to the asset show through them. It implements IValidateData through
 * two settable status properties and a validation hook.
 */
using System.Collections.Generic;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class LevelAchievementsGiverConfig : ScriptableObject, IValidateData
{
	[SerializeField]
	private int _wizardryQualificationId = 1;

	[SerializeField]
	private int _dumbledoreMinTeacherTrainingLevel = 4;

	[SerializeField]
	private int _worldClassTeachersMinTeacherTrainingLevel = 4;

	/// <summary>
	/// Empty by default; the ids come only from the asset's serialized data.
	/// </summary>
	[SerializeField]
	private List<int> _baseGameCheeseballEventIds = new List<int>();

	[SerializeField]
	private List<int> _baseGameJumboTeamCheeseballEventIds = new List<int>();

	[SerializeField]
	private int _lordBlaggardJoustingEventId = 4;

	[SerializeField]
	private List<int> _tphIllnessIds = new List<int>();

	[SerializeField]
	private int _miningStaffJobDefinitionId = 0;

	[SerializeField]
	private int _spaceBattleCompetitionEventId = 0;

	[SerializeField]
	private int _moonBaseLevelId = 0;

	[SerializeField]
	private int _cheeseAlienCourseDefinitionID = 0;

	[SerializeField]
	private int _cheeseAlienStudyRoomID = 0;

	/// <summary>
	/// Score threshold stored as a float, 90 unless the asset overrides it.
	/// </summary>
	[SerializeField]
	private float _aGradeScore = 90f;

	[SerializeField]
	private int _ghostDLCLevelId = 0;

	/// <summary>
	/// No initializer, so this and the next field default to 0 like the fields set to 0 explicitly.
	/// </summary>
	[SerializeField]
	private int _captureGhostStaffJobDefinitionId;

	[SerializeField]
	private int _hauntedRoomStaffJobDefinitionId;

	public int wizardryQualificationId => _wizardryQualificationId;

	public int dumbledoreMinTeacherTrainingLevel => _dumbledoreMinTeacherTrainingLevel;

	public int worldClassTeachersMinTeacherTrainingLevel => _worldClassTeachersMinTeacherTrainingLevel;

	public IReadOnlyList<int> baseGameCheeseballEventIds => _baseGameCheeseballEventIds;

	public IReadOnlyList<int> baseGameJumboTeamCheeseballEventIds => _baseGameJumboTeamCheeseballEventIds;

	public int lordBlaggardJoustingEventId => _lordBlaggardJoustingEventId;

	public IReadOnlyList<int> tphIllnessIds => _tphIllnessIds;

	public int miningStaffJobDefinitionId => _miningStaffJobDefinitionId;

	public int spaceBattleCompetitionEventId => _spaceBattleCompetitionEventId;

	public int moonBaseLevelId => _moonBaseLevelId;

	public int CheeseAlienCourseDefinitionID => _cheeseAlienCourseDefinitionID;

	public int cheeseAlienStudyRoomID => _cheeseAlienStudyRoomID;

	public float aGradeScore => _aGradeScore;

	public int ghostDLCLevelId => _ghostDLCLevelId;

	public int captureGhostStaffJobDefinitionId => _captureGhostStaffJobDefinitionId;

	public int hauntedRoomStaffJobDefinitionId => _hauntedRoomStaffJobDefinitionId;

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	/// <summary>
	/// The body is empty, so validating this asset adds no checks and never sets ValidationText or
	/// ValidationLevel.
	/// </summary>
	public void ValidateDataInternal(bool withRuntimeLog, Object asset)
	{
	}
}
