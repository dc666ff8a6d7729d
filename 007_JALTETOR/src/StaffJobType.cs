using System;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// A job category asset that ties a staff type and special case to a localised name and icon.
	/// </summary>
	[Serializable]
	public partial class StaffJobType : ScriptableObjectWithID
	{
		public string ToDisplayString()
		{
			return LocalisationHelper.ToDisplayString(this.Name);
		}

		public EStaffType StaffType;

		public EStaffJobTypeSpecialCase SpecialCaseType;

		public LocalisedString Name;

		public Sprite Icon;

		public AssetReferenceAtlasedSprite IconReference;

		public bool IsTutorJob => StaffType == EStaffType.Teacher;

		public bool IsCleaningJob => StaffType == EStaffType.Janitor;

		/// <summary>
		/// No job.
		/// </summary>
		public static readonly StaffJobType NONE = null;

		/// <summary>
		/// The job's localised name; the flag is not used by the lookup.
		/// </summary>
		public string GetLocalisedString(bool flag) => ToDisplayString();
	}
}
