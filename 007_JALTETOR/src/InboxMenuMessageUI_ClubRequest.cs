/*
 * Declares an inbox message view for a club request. It derives from InboxMessageUI, and its
 * fields are assigned in the Unity inspector through SerializeField: a staff photo and name, club
 * level text and image, club icon and name, a description, an optional additional-text block, a
 * wanted-item block with cash and kudosh costs, and four status roots. As written, Open and Close
 * do nothing and the three static checks report false, so this class's own code reads and changes
 * no field.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_ClubRequest : InboxMessageUI
	{
		[SerializeField]
		private TMP_Text _textButtonOption;

		[SerializeField]
		private StaffPhotoUI _photo;

		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _textClubLevel;

		[SerializeField]
		private Image _imageClubLevel;

		[SerializeField]
		private Image _iconClub;

		[SerializeField]
		private TMP_Text _textClubName;

		[SerializeField]
		private TMP_Text _textDescription;

		[SerializeField]
		private Transform _rootAdditional;

		[SerializeField]
		private TMP_Text _textAdditional;

		[SerializeField]
		private Transform _rootWant;

		[SerializeField]
		private Image _imageWant;

		[SerializeField]
		private TMP_Text _textWant;

		[SerializeField]
		private TMP_Text _textWantCost;

		[SerializeField]
		private TMP_Text _textWantKudosh;

		[SerializeField]
		private TMP_Text _textNotEnoughKudosh;

		[SerializeField]
		private Transform _rootCannotAfford;

		[SerializeField]
		private Transform _rootNotEnoughKudosh;

		[SerializeField]
		private Transform _rootUnlockWithKudosh;

		[SerializeField]
		private Transform _rootUnlockWithResearch;

		/// <summary>
		/// Holds an addressable sprite load handle for the club icon, kept separate from the one
		/// for the wanted-item image.
		/// </summary>
		private SpriteAsyncOperationHandle _iconClubOperationHandle;

		private SpriteAsyncOperationHandle _imageWantOperationHandle;

		public override void Open(MessageInbox messageIn)
		{
		}

		public override void Close()
		{
		}

		/// <summary>
		/// Sets cost to 0 and returns false whatever clubLevel holds, including null, since the
		/// argument is never read.
		/// </summary>
		private static bool CannotAfford(ClubDefinition.ClubLevel clubLevel, out int cost)
		{
			cost = 0;
			return false;
		}

		private static bool NotEnoughKudosh(ClubDefinition.ClubLevel clubLevel, out int kudoshCost)
		{
			kudoshCost = 0;
			return false;
		}

		private static bool UnlockWithKudosh(ClubDefinition.ClubLevel clubLevel)
		{
			return false;
		}
	}
}
