/*
 * An abstract ScriptableObject asset that describes a kind of staff job: its staff type, job type,
 * tags, summer-break and closed-room permissions, scoring weights and scorers, zone settings,
 * graph, interaction, and rate and happiness tuning. Concrete subclasses supply Create, which
 * builds a StaffJobInstance for an owning entity and may be given a saved ID. It also implements
 * the data-validation and lite-definition interfaces and Unity's serialization callbacks, so Unity
 * calls OnBeforeSerialize and OnAfterDeserialize around serializing the asset.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public abstract class StaffJobDefinition : ScriptableObjectWithID, IHasLiteDefinition, IValidateData, ISerializationCallbackReceiver
{
	public System.Collections.Generic.List<JobTag> Tags = new System.Collections.Generic.List<JobTag>();
	
	[SerializeField]
	private StaffJobLiteDefinition _liteDefinition;

	public StaffType StaffType;

	public StaffJobType JobType;

	public LocalisedString StaffHoverMessage;

	public bool AllowInSummerBreak;

	public bool AllowInClosedRoom;

	public bool AllowJobAssignment;

	public float BaseScore;

	public float PriorityBoost;

	public float StaffAndJobInSameRoomMultiplier;

	/// <summary>
	/// SerializeReference lets Unity store each array element under its own concrete
	/// IStaffJobScorer type, so different scorer classes can share one array.
	/// </summary>
	[SerializeReference]
	public IStaffJobScorer[] Scorers;

	public bool ShowMissingStaffIcon;

	/// <summary>
	/// Score penalty weight against dropping the job for the staff already on it; 0 for none.
	/// </summary>
	public float DropPrevention;

	public bool HasFixedZone;

	public float MaxRadiusSq;

	public GraphDefinition Graph;

	public InteractionDefinition Interaction;

	public float BaseRate;

	public float MinSkillRate;

	public float MinHappinessMultiplier;

	public float MaxHappinessMultiplier;

	public string Name { get; }

	public AssetReferenceAtlasedSprite Icon { get; }

	/// <summary>
	/// Virtual so subclasses can replace it, as StaffJobDefinitionConstruction does.
	/// </summary>
	public virtual QualificationDefinition Qualification { get; }

	/// <summary>
	/// How many times a personal goal of this job asks for it to be done.
	/// </summary>
	public int Count;

	public bool IsSubJob { get; private set; }

	public bool IsParentJob { get; private set; }

	/// <summary>
	/// The int? lets callers pass null when there is no saved ID, and [Optional] marks the
	/// parameter as optional in metadata.
	/// </summary>
	public abstract StaffJobInstance Create(Entity owner, [Optional] int? savedID);

	public float CalculateScore(StaffJobInstance job, StaffInstance staff, JobScoreBreakdown breakdown)
	{
		return 0f;
	}

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
	}

	public void OnBeforeSerialize()
	{
	}

	public void OnAfterDeserialize()
	{
	}

	string IHasLiteDefinition.__n605388b9bd41b49485e02a09()
	{
		return default(string);
	}
}
