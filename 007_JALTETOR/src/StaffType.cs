/*
 * Describes a kind of staff as a scriptable asset with an ID: its enum type, localised name, work
 * icons as sprites and addressable references, and base level and qualification.
 */
using System;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class StaffType : ScriptableObjectWithID
{
	public string DisplayName => null;

	public EStaffType Type;

	public LocalisedString Name;

	public Sprite IconWorkLarge;

	public Sprite IconWorkSmall;

	public AssetReferenceAtlasedSprite IconWorkLargeReference;

	public AssetReferenceAtlasedSprite IconWorkSmallReference;

	public int BaseUniversityLevel;

	public int BaseQualification;

	public string GetPluralName(int count)
	{
		return null;
	}

	/// <summary>
	/// Static, so staff kinds can be ranked from the enum alone.
	/// </summary>
	public static int GetSortPriority(EStaffType staffType)
	{
		return 0;
	}
}
