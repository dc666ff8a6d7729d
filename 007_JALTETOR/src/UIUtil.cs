using BELLENO.Core.UI;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	/// <summary>
	/// Helpers the menus share: icons of rooms and professions, staff counts and focus order.
	/// </summary>
	public static class UIUtil
	{
		/// <summary>
		/// Links two focus groups so that navigation moves down from the first into the second and
		/// back up again.
		/// </summary>
		public static void ActivateMultiSelectionOrder(ref UINavigationFocus first, ref UINavigationFocus second)
		{
			if (first == null || second == null)
				return;
			first.DownPriorityTarget = second;
			second.UpPriorityTarget = first;
		}

		public static AssetReferenceAtlasedSprite GetAtlasedSpriteFromRoom(RoomDefinition room)
		{
			return room != null && room.Facility != null ? room.Facility.IconReferenceSafe : null;
		}

		public static AssetReferenceAtlasedSprite GetAtlasedSpriteFromProfession(QualificationDefinition profession)
		{
			return profession != null ? profession.IconReferenceSafe : null;
		}

		/// <summary>
		/// The number of staff at the school who hold the qualification.
		/// </summary>
		public static int GetStaffInSchool(QualificationDefinition qualification)
		{
			CampusState campusState = CampusState.Get();
			if (campusState == null)
				return 0;
			int count = 0;
			foreach (StaffInstance staff in campusState.StaffInstances)
			{
				if (staff.qualifications.Contains(qualification))
					count++;
			}
			return count;
		}

		public static void PlayClickSound()
		{
		}
	}
}
