/*
 * Asset describing one self-study activity a student can be given. It names the room and item the
 * activity uses, the level, year and university-level bounds, the work required and the XP rate.
 * It also holds flags about locked rooms and items, room placement and interaction. IsValid
 * returns a bool and can hand back a reason string through its ref parameter.
 */
using System.Runtime.InteropServices;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public class SelfStudyDefinition : ScriptableObjectWithID
{
	public string DisplayName => null;

	/// <summary>
	/// The XPLevel is passed with [In] ref, so it travels by reference but stays read-only inside
	/// the method.
	/// </summary>
	public bool IsValid(StudentInstance student, [In] ref XPLevel xp, Metagame metagame, int universityLevel, ref string reason)
	{
		return default(bool);
	}

	private bool IsValidYear(int year)
	{
		return default(bool);
	}

	private bool IsValidUniversityLevel(int level)
	{
		return default(bool);
	}

	private bool IsValidXPLevel(int level)
	{
		return default(bool);
	}

	public bool HasRequiredItem(RoomInstance room)
	{
		return default(bool);
	}

	public string GetDescription(int seed)
	{
		return null;
	}

	public string GetButtonText()
	{
		return null;
	}

	public LocalisedString Name;

	/// <summary>
	/// An array, so more than one flavour text can be set for the same activity.
	/// </summary>
	public LocalisedString[] FlavourDescriptions;

	public RoomDefinition Room;

	public GameItemDefinition Item;

	public float ActivityScore;

	public int MinLevel;

	public int MaxLevel;

	public int MinYear;

	public int MaxYear;

	public int MinUniversityLevel;

	public int MaxUniversityLevel;

	public bool ExcludeLockedRoom;

	public bool ExcludeLockedItem;

	public float WorkRequired;

	public float XPRatePerSecond;

	public bool ApplyXPInRoom;

	public RoomDefinition SuggestedRoom;

	public bool ValidWhenRoomPlaced;

	public bool LearnWhenInteracting;

	public GraphDefinition Graph;
}
