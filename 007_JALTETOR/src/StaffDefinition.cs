using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

/// <summary>
/// Implements both list interfaces so staff kinds can be filtered and sorted in item lists.
/// </summary>
public class StaffDefinition : CharacterDefinition, IFilterableItem, ISortableItem
{
	public LocalisedString NameToFilter => default(LocalisedString);


	/// <summary>
	/// Only this designer-set list is stored in the asset. The combined list below is private and
	/// not serialized, so it exists only at runtime.
	/// </summary>
	[SerializeField]
	private List<StaffJobType> JobTypes;

	private List<StaffJobType> _allJobTypes;

	public StaffType Type;

	public Sprite Icon;

	public AssetReferenceAtlasedSprite IconReference;

	public int BaseSalary;

	/// <summary> What the staff kind is to the campus (an asset, an expense or a score), and the job role and rank it stands for. </summary>
	public EStaffOccupation StaffOccupation;

	public StaffOccupationDefinition Occupation;

	public StaffOccupationDefinition.EJobRole JobRole => Occupation != null ? Occupation.JobRole : default;

	public int RecruitmentFeePercent;

	public CharacterModule ModuleData;

	public CharacterModule ModuleDataFemale;

	/// <summary>
	/// Bounds on how many traits are rolled from RandomTraits for a new hire.
	/// </summary>
	public int RandomTraitsMin;

	public int RandomTraitsMax;

	public CharacterTraitsList RandomTraits;

	public StaffRank[] Ranks;

	public List<ItemsListFilterBase> ListFilters;

	public bool IsAssistant => false;

	public bool IsJanitor => false;

	public bool IsTeacher => false;

	public bool IsStudent => false;

	/// <summary>
	/// The title shown for the staff member when hired: the name of its staff type.
	/// </summary>
	public string GetHeadhuntingTitle() => Type != null ? Type.Name.ToString() : null;

	public List<ItemsListFilterBase> GetFilters()
	{
		return null;
	}

	public ItemLevelFilter[] GetLevelFilters()
	{
		return null;
	}

	/// <summary>
	/// Takes rank and sex because a title can depend on both.
	/// </summary>
	public string GetJobTitle(int rank, ESex sex)
	{
		return null;
	}

	public List<StaffJobType> AllJobTypes
	{
		get
		{
			return null;
		}
	}

	/// <summary>
	/// Changes the runtime job-type set only; the serialized JobTypes list stays as authored.
	/// </summary>
	public void AddAdditionalJobTypes(StaffJobType[] additionalTypes)
	{
	}

	public void RemoveAdditionalJobTypes(StaffJobType[] additionalTypes)
	{
	}

	/// <summary> The staff member's salary. </summary>
	public StatValue<int> Salary;
}
