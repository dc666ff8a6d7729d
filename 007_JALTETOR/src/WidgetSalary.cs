/*
 * Salary slider widget that also acts as an IHUDElement. Set passes in the current and desired
 * salary, whether the user may interact, and an Action<int> callback that matches _onChanged.
 * Inspector fields supply the satisfaction sprites and colours, the data and slider panel offsets,
 * and an animation time. _isAnimatingOpen and _currentAnimationPerc hold animation state from one
 * frame to the next.
 */
using System;
using TMPro;
using BELLENO.Core.Localisation;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetSalary : SliderWidget, IHUDElement
{
	[SerializeField]
	private TMP_Text _textSalary;

	[SerializeField]
	private UIButton _buttonAccept;

	[SerializeField]
	private Image _iconSatisfaction;

	[SerializeField]
	private Image _iconSatisfactionBG;

	[SerializeField]
	private Sprite[] _satisfactionIcons;

	[SerializeField]
	private Color[] _satisfactionColors;

	[SerializeField]
	private PlatformActionImage _actionImageAccept;

	[SerializeField]
	private RectTransform _dataPanel;

	[SerializeField]
	private CanvasRenderer _sliderPanel;

	[SerializeField]
	private float _dataPanelOffset;

	[SerializeField]
	private float _sliderPanelOffset;

	[SerializeField]
	private float _animationTime;

	/// <summary>
	/// Readonly, so it can only be assigned in an initializer or a constructor.
	/// </summary>
	private readonly float MAX_DESIRED_SALARY;

	private int _salary;

	private int _desiredSalary;

	private bool _isAnimatingOpen;

	private bool _canInteract;

	private float _currentAnimationPerc;

	private RectTransform _sliderRect;

	private Action<int> _onChanged;

	/// <summary>
	/// As written, IsOpen and the three IHUDElement flags below it return default(bool), which is
	/// false.
	/// </summary>
	public bool IsOpen
	{
		get
		{
			return default(bool);
		}
	}

	public bool ShouldCloseOtherMenus
	{
		get
		{
			return default(bool);
		}
	}

	public bool ShouldFocusOnOpen
	{
		get
		{
			return default(bool);
		}
	}

	public bool AllowCameraControlsOnFocus
	{
		get
		{
			return default(bool);
		}
	}

	/// <summary>
	/// Returns false as written, whatever element is passed, including null.
	/// </summary>
	public bool IgnoreCloseRequestFrom(IHUDElement element)
	{
		return default(bool);
	}

	/// <summary>
	/// The parameter defaults to null, so a caller can ask for a close without naming the element
	/// that requested it.
	/// </summary>
	public void OnHUDRequestClose(IHUDElement element = null)
	{
	}

	protected override void Awake()
	{
	}

	protected override void OnDestroy()
	{
	}

	protected override void OnEnable()
	{
	}

	private void OnInputChanged()
	{
	}

	public override void Destroy()
	{
	}

	/// <summary>
	/// Public get and set, so any holder of this widget can replace the close callback.
	/// </summary>
	public Action OnElementClose { get; set; }

	public void Set(int salary, int desiredSalary, bool canInteract, Action<int> onChanged)
	{
	}

	public void SetSalary(int level, int jobTitleLevel, bool hasNewJobTitle)
	{
	}

	public override void Unhighlight()
	{
	}

	private void OnClickAccept()
	{
	}

	/// <summary>
	/// TrySetDesiredSalary and TrySetSalary below both return false as written.
	/// </summary>
	private bool TrySetDesiredSalary(int desiredSalary)
	{
		return default(bool);
	}

	private bool TrySetSalary(int salary)
	{
		return default(bool);
	}

	private void UpdateSatisfactionIcon(float satisfaction)
	{
	}

	private void ResetPayRiseSlider()
	{
	}

	private void Update()
	{
	}

	public void SetAnimationState(bool isOpen)
	{
	}

	private void UpdateAnimation()
	{
	}

	private void OnPress()
	{
	}

	private void SetSliderActive(bool isActive)
	{
	}
}
