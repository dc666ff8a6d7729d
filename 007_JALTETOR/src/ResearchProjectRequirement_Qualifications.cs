/*
 * A serialised research requirement that lists qualifications, each with a minimum level. A
 * project passes when its assigned staff member's character meets every listed level. The first
 * entry serves as the default for DefaultLevel and DefaultQualification, and it begins
 * DisplayText.
 */
using System;
using SmartFormat;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Serializable]
public class ResearchProjectRequirement_Qualifications : IResearchProjectRequirement
{
    [Serializable]
	private class Qualification
	{
		public int Level;

		public QualificationDefinition Definition;
	}

	[SerializeField]
	private Qualification[] _qualifications;

	public AssetReferenceAtlasedSprite Icon
	{
		get
		{
			if (_qualifications != null)
			{
				// Returns the first entry whose definition has an icon, so a later entry's icon
				// shows only when every earlier entry lacks one.
				foreach (Qualification qualification in _qualifications)
				{
					if (qualification.Definition != null && qualification.Definition.Icon != null)
					{
						return qualification.Definition.Icon;
					}
				}
			}
			return null;
		}
	}

	public string DisplayText
	{
		get
		{
			string displayText = DefaultQualification.GetFormattedQualLevelDisplayTextOrDefault(DefaultLevel);
			// Entries after the first are appended, each preceded by a comma; with two entries the
			// text is the first entry's text, a comma, then the second entry's text.
			if (_qualifications.Length > 1)
			{
				for (int i = 1; i < _qualifications.Length; i++)
				{
					Qualification qualification = _qualifications[i];
					displayText += $", {qualification.Definition.GetFormattedQualLevelDisplayTextOrDefault(qualification.Level)}";
				}
			}
			return displayText;
		}
	}

	public int DefaultLevel
	{
		get
		{
			if (_qualifications.Length != 0)
			{
				return _qualifications[0].Level;
			}
			return 0;
		}
	}

	public QualificationDefinition DefaultQualification
	{
		get
		{
			if (_qualifications.Length != 0)
			{
				return _qualifications[0].Definition;
			}
			return null;
		}
	}

	public bool IsStaffQualified(StaffInstance staff)
	{
		CharacterInstance character = staff.Character;
		if (character == null)
		{
			return false;
		}
		// An empty list leaves result true, so any staff member with a character qualifies when
		// nothing is required; a null character has already failed above.
		bool result = true;
		for (int i = 0; i < _qualifications.Length; i++)
		{
			// Levels are minimums: a character at level 3 meets a required level of 3.
			if (!(character.GetQualificationLevel(_qualifications[i].Definition) >= _qualifications[i].Level))
			{
				result = false;
				break;
			}
		}
		return result;
	}

	public bool IsValid(ResearchProject project)
	{
		return IsStaffQualified(project.StaffInstance);
	}
}
