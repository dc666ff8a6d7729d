/*
 * A scroll view item that derives from ScrollViewItem and overrides its Reset, Refresh, navigation
 * and focus members. It holds serialized references to text, image, bar and qualification widgets
 * that are set in the inspector. The EItemCategory stored in _currentCategory pairs with the
 * ListItemElement entries, each of which ties one GameObject to the categories it belongs to. Four
 * SpriteAsyncOperationHandle fields sit beside the role, grade, left-side and happiness images,
 * one handle per image.
 */
using System;
using TMPro;
using JALTETOR;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	public class OverlayListItem : ScrollViewItem
	{
		/// <summary>
		/// Kinds of entry the item can represent. None is the first member, so it is the zero
		/// value, and _currentCategory holds None on a new instance until something assigns it.
		/// </summary>
		public enum EItemCategory
		{
			None,
			Staff,
			Student,
			Item,
			Room,
			Visitor,
			Plot
		}

		public void OnDestroy()
		{
		}

		public override UINavigationFocus NavigationFocus => default;

		public override void Reset()
		{
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
		}

		public override void OnNavigationSet(ScrollViewItem up, ScrollViewItem down, ScrollViewItem left, ScrollViewItem right)
		{
		}

		public virtual void Update()
		{
		}

		public void SetSelected()
		{
		}

		private void SetCurrentCategory(OverlayListItem.EItemCategory category)
		{
		}

		private void DisableListItemElements()
		{
		}

		private void SetInitialStaffInfo()
		{
		}

		private void UpdateStaffInfo()
		{
		}

		private void SetInitialStudentInfo()
		{
		}

		private void UpdateStudentInfo()
		{
		}

		private void SetInitialRoomInfo()
		{
		}

		private void SetInitialItemInfo()
		{
		}

		private void SetInitialVisitorInfo()
		{
		}

		private void SetInitialPlotInfo()
		{
		}

		private void SetHappinessBar(ECCharacterAttributes attributes)
		{
		}

		private void TrackCamera()
		{
		}

		private void InspectItem()
		{
		}

		[SerializeField]
		private UINavigationFocus _navFocus;

		[SerializeField]
		private TMP_Text _nameText;

		[SerializeField]
		protected StaffPhotoUI _photoUI;

		[SerializeField]
		private Image _leftSideIcon;

		[SerializeField]
		private Image _roleIcon;

		[SerializeField]
		private Image _roleBackground;

		[SerializeField]
		private Transform _rootRoleIcon;

		[SerializeField]
		private Transform _rootPlotObjective;

		/// <summary>
		/// Each element names one or more categories for its Object. The array's contents come from
		/// Unity serialization, not from code.
		/// </summary>
		[SerializeField]
		private OverlayListItem.ListItemElement[] _listItemElements;

		[SerializeField]
		private TMP_Text _descriptionText;

		[SerializeField]
		private WidgetBar _happinessBar;

		[SerializeField]
		private Image _happinessImage;

		[SerializeField]
		private WidgetBar _gradeBar;

		[SerializeField]
		private Image _gradeImage;

		[SerializeField]
		private WidgetQualifications _qualifications;

		[SerializeField]
		private TMP_Text _plotPriceText;

		[SerializeField]
		private TMP_Text _textPlotObjective;

		[SerializeField]
		private Transform _rootStats;

		[SerializeField]
		private Transform _rootPlotObjectiveText;

		private OverlayListItem.EItemCategory _currentCategory;

		private CharacterOverlayIconManager.Config _iconManagerConfig;

		/// <summary>
		/// One handle per sprite-backed image: the role icon, grade image, left-side icon and
		/// happiness image, matching the Image fields of the same prefix.
		/// </summary>
		private SpriteAsyncOperationHandle _roleIconOperationHandle;

		private SpriteAsyncOperationHandle _gradeImageOperationHandle;

		private SpriteAsyncOperationHandle _leftSideIconOperationHandle;

		private SpriteAsyncOperationHandle _happinessImageOperationHandle;

		/// <summary>
		/// Marked Serializable so Unity can store and show the _listItemElements array in the
		/// inspector.
		/// </summary>
		[Serializable]
		public class ListItemElement
		{
			public GameObject Object;

			public OverlayListItem.EItemCategory[] Categories;
		}
	}
}
