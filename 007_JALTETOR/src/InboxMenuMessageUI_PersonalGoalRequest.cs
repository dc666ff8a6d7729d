/*
 * Declares an inbox message view for a personal goal request. Its inspector-assigned fields cover
 * the staff photo and name, goal description, additional text, a wanted item with cash and kudosh
 * costs, prestige, a requirement with its image, an inaccessible-item notice, time remaining and
 * five status roots. Open and Close have empty bodies, and the three static checks return false
 * for any argument, so this class's own code never shows or hides those roots.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class InboxMenuMessageUI_PersonalGoalRequest : InboxMessageUI
	{
		[SerializeField]
		private TMP_Text _textButtonOption;

		[SerializeField]
		private StaffPhotoUI _photo;

		[SerializeField]
		private TMP_Text _textName;

		[SerializeField]
		private TMP_Text _textGoalDescription;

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
		private Transform _rootPrestige;

		[SerializeField]
		private TMP_Text _textPrestige;

		[SerializeField]
		private Transform _rootRequirement;

		[SerializeField]
		private Image _imageRequirement;

		[SerializeField]
		private TMP_Text _textRequirement;

		[SerializeField]
		private TMP_Text _textItemInaccesible;

		[SerializeField]
		private TMP_Text _textTimeRemaining;

		[SerializeField]
		private Transform _rootCannotAfford;

		[SerializeField]
		private Transform _rootNotEnoughKudosh;

		[SerializeField]
		private Transform _rootUnlockWithKudosh;

		[SerializeField]
		private Transform _rootUnlockWithResearch;

		[SerializeField]
		private Transform _rootItemInaccessible;

		/// <summary>
		/// Keeps the sprite load handle for the wanted-item image apart from the requirement
		/// image's handle, so each can be tracked on its own.
		/// </summary>
		private SpriteAsyncOperationHandle _imageWantOperationHandle;

		private SpriteAsyncOperationHandle _imageRequirementOperationHandle;

		public override void Open(MessageInbox messageIn)
		{
		}

		public override void Close()
		{
		}

		/// <summary>
		/// Returns false for every cost, including zero and negative values, because the argument
		/// is never read.
		/// </summary>
		private static bool CannotAfford(int cost)
		{
			return false;
		}

		/// <summary>
		/// Ignores definition, so a null definition also gives false.
		/// </summary>
		private static bool NotEnoughKudosh(PersonalGoalDefinition definition)
		{
			return false;
		}

		private static bool UnlockWithKudosh(PersonalGoalDefinition definition)
		{
			return false;
		}
	}
}
