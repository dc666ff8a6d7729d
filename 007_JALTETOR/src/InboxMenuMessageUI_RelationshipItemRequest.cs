/*
 * Declares an inbox message view for an item request between two staff members. Its
 * inspector-assigned fields cover photos and names for both members, roots for the platonic and
 * romantic request types, level number and name, a description, a wanted item with cash and kudosh
 * costs, and four status roots. Open and Close have empty bodies and the three static checks
 * return false, so this class's own code sets no field.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_RelationshipItemRequest : InboxMessageUI
	{
		[SerializeField]
		private TMP_Text _textButtonOption;

		[SerializeField]
		private StaffPhotoUI _photo1;

		[SerializeField]
		private StaffPhotoUI _photo2;

		[SerializeField]
		private TMP_Text _textName1;

		[SerializeField]
		private TMP_Text _textName2;

		[SerializeField]
		private Transform _rootTypePlatonic;

		[SerializeField]
		private Transform _rootTypeRomantic;

		[SerializeField]
		private TMP_Text _textLevel;

		[SerializeField]
		private TMP_Text _textLevelName;

		[SerializeField]
		private TMP_Text _textDescription;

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

		private SpriteAsyncOperationHandle _imageWantOperationHandle;

		public override void Open(MessageInbox messageIn)
		{
		}

		public override void Close()
		{
		}

		/// <summary>
		/// Unlike CannotAfford in the club and goal views, this check is phrased positively, yet it
		/// still returns false for any cost, zero included.
		/// </summary>
		private static bool CanAfford(int cost)
		{
			return false;
		}

		private static bool NotEnoughKudosh(GameItemDefinition definition)
		{
			return false;
		}

		private static bool UnlockWithKudosh(GameItemDefinition definition)
		{
			return false;
		}
	}
}
