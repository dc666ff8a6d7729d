/*
 * Fills a club detail panel from a club definition looked up by ID. It loads the club icon and an
 * optional perk icon asynchronously and writes the localised name, description and perk text. Show
 * and Hide are guarded by _shown, so repeated calls do nothing. Showing activates the animator's
 * object, while hiding only fires the Close trigger. The sprite load handles are kept as fields,
 * so each Set passes the previous handle back to LoadSpriteAsync, and both handles are disposed
 * when the object is destroyed.
 */
using BELLENO.Core.Addressables;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
using static UnityEngine.Debug;

namespace JALTETOR
{
	public partial class OverviewMenu_ClubsInspector : MonoBehaviour
	{
		private static readonly int ParamClose = Animator.StringToHash("Close");

		[SerializeField]
		private Image _icon;
		[SerializeField]
		private TMPro.TMP_Text _textName;
		[SerializeField]
		private TMPro.TMP_Text _textDescription;
		[SerializeField]
		private TMPro.TMP_Text _textPerk;
		[SerializeField]
		private TMPro.TMP_Text _textPrestigeLevel;
		[SerializeField]
		private Image _prestigeProgress;
		[SerializeField]
		private Image _iconPerk;
		[SerializeField]
		private Animator _animator;
		[SerializeField]
		private PelteNiaLayoutGroup _layoutGroup;

		private bool _shown = false;
		private SpriteAsyncOperationHandle _iconPerkOperationHandle;
		private SpriteAsyncOperationHandle _iconOperationHandle;

		public void Set(int clubDefinitionID)
		{
			ClubDefinition clubDefinition = ClubManager.Instance.GetClubDefinition(clubDefinitionID);

			_iconOperationHandle = _icon.LoadSpriteAsync(clubDefinition.Icon, _iconOperationHandle);

			// A missing perk reference, or one whose runtime key is invalid, hides the perk icon
			// instead of loading it, and the existing perk handle is left untouched.
			if (clubDefinition.PerkIconReference == null || clubDefinition.PerkIconReference.RuntimeKeyIsValid() == false)
			{
				_iconPerk.gameObject.SetActive(false);
			}
			else
			{
				_iconPerk.gameObject.SetActive(true);
				_iconPerkOperationHandle = _iconPerk.LoadSpriteAsync(clubDefinition.PerkIconReference, _iconPerkOperationHandle);
			}

			_textName.text = clubDefinition.DisplayName.ToString();
			_textDescription.text = clubDefinition.Description.ToString();
			_textPerk.text = clubDefinition.PerkName.ToString();
		}

		public void Show()
		{
			if (_shown)
			{
				return;
			}

			_shown = true;
			_animator.gameObject.SetActive(true);
		}

		public void Hide()
		{
			if (!_shown)
			{
				return;
			}

			_shown = false;
			_animator.SetTrigger(ParamClose);
		}

		private void OnDestroy()
		{
			_iconPerkOperationHandle.Dispose();
			_iconOperationHandle.Dispose();
		}
	}
}
