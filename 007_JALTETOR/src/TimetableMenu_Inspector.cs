/*
 * Navigable UI panel holding serialized references to the widgets that describe one timetable
 * entry, and tracking a cached activity, campus event and year. The widgets cover icon, title,
 * year, activity, teacher, modifiers, admission fee, room, students and result. A static
 * constructor turns the animator state names into integer hashes once for the type, so that
 * animator calls can pass ints instead of strings. The panel reports IsOpen as false and does not
 * ask other menus to close when it is used.
 */
using System;
using TMPro;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.LayoutGroup;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class TimetableMenu_Inspector : UINavigableElement
{
	[SerializeField]
	private UINavigationFocus _defaultFocus;

	[SerializeField]
	private Animator _animator;

	[SerializeField]
	private PelteNiaLayoutGroup _layoutGroup;

	[SerializeField]
	private CanvasGroup _canvasGroup;

	[SerializeField]
	private UIButton _buttonClose;

	[SerializeField]
	private Transform _rootButtons;

	[SerializeField]
	private UIButton _buttonEventEdit;

	[SerializeField]
	private UIButton _buttonEventDelete;

	[SerializeField]
	private Image _imageIcon;

	[SerializeField]
	private TMP_Text _textTitle;

	[SerializeField]
	private TMP_Text _textYear;

	[SerializeField]
	private Image _imageActivity;

	[SerializeField]
	private TMP_Text _textActivity;

	[SerializeField]
	private Transform _rootTeacher;

	[SerializeField]
	private Transform _rootTeacherButton;

	[SerializeField]
	private Transform _rootTeacherWarning;

	[SerializeField]
	private StaffPhotoUI _photoStaff;

	[SerializeField]
	private TMP_Text _textStaffName;

	[SerializeField]
	private Image _imageStaffBG;

	[SerializeField]
	private Color _colorStaffMissing;

	[SerializeField]
	private Color _colorStaffAvailable;

	[SerializeField]
	private Transform _rootModifiersHeader;

	[SerializeField]
	private WidgetTextWithIcon[] _modifierEffectWidgets;

	[SerializeField]
	private Transform _rootAdmissionFee;

	[SerializeField]
	private TMP_Text _textAdmissionFee;

	[SerializeField]
	private Image _imageRoom;

	[SerializeField]
	private Image _imageRoomBG;

	[SerializeField]
	private TMP_Text _textRoom;

	[SerializeField]
	private Transform _rootStudents;

	[SerializeField]
	private TMP_Text _textStudents;

	[SerializeField]
	private Transform _rootResult;

	[SerializeField]
	private TMP_Text _textResult;

	/// <summary>
	/// Animator parameter hashes. The static constructor fills them before any instance exists, so
	/// every instance shares the same three values.
	/// </summary>
	private static readonly int ShowParam;

	private static readonly int HideParam;

	private static readonly int SwapParam;

	private bool _shown;

	private bool _swapping;

	/// <summary>
	/// Keeps the activity, the campus event and the year in one tuple field, so the three are
	/// always stored and replaced together rather than one at a time.
	/// </summary>
	private (AcademicActivityInstance activity, CampusEventInstance campusEvent, int year) _cachedData;

	private Action _onEventDeleteCallback;

	private Action _onOpenCallback;

	/// <summary>
	/// One async sprite handle per image that loads a sprite (room, icon and activity), so each
	/// load is tracked on its own, apart from the other two.
	/// </summary>
	private SpriteAsyncOperationHandle _imageRoomOperationHandle;

	private SpriteAsyncOperationHandle _imageIconOperationHandle;

	private SpriteAsyncOperationHandle _imageActivityOperationHandle;

	/// <summary>
	/// Always false, whatever _shown holds, so any code that queries IsOpen never counts this panel
	/// as an open menu.
	/// </summary>
	public override bool IsOpen
	{
		get
		{
			return false;
		}
	}

	public override bool ShouldCloseOtherMenus => false;

	static TimetableMenu_Inspector()
	{
		// StringToHash maps each name to a fixed int. A name that matches no animator parameter
		// still hashes, but the hash then matches nothing in the animator.
		ShowParam = Animator.StringToHash("Show");
		HideParam = Animator.StringToHash("Hide");
		SwapParam = Animator.StringToHash("Swap");
	}

	public void Init(Action onOpen, Action onClose, Action onEventEdit, Action onEventDelete)
	{
	}

	private void ClearListeners()
	{
	}

	public void Hide()
	{
	}

	private void OnHideComplete()
	{
	}

	public void SetActive(bool active)
	{
	}

	public void Set(AcademicActivityInstance activity, CampusEventInstance campusEvent, int yearOffset)
	{
	}

	private void RefreshVisuals()
	{
	}

	public override void UpdateInput()
	{
	}

	private void OnDeleteEvent()
	{
	}

	private void OnDestroy()
	{
	}
}
