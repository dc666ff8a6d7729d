/*
 * A UI widget, derived from Widget and implementing SandboxWidgetOptionsBase, that holds
 * inspector-assigned references to a sandbox option, next and previous buttons, name and header
 * texts, background images and state colours. A parent container is passed in through Setup, and
 * an option with its settings through SetData. The widget also overrides the base press, move,
 * deselect and destroy hooks.
 */
using System;
using I2.Loc;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR;

public class SandboxWidgetOptions : Widget, SandboxWidgetOptionsBase
{
	[SerializeField]
	private SandboxOptions _sandboxOption;

	[SerializeField]
	private UIButton _buttonNext;

	[SerializeField]
	private UIButton _buttonPrev;

	[SerializeField]
	private TMP_Text _textName;

	/// <summary>
	/// Serialized with a default of true, so each new instance keeps navigation locking on unless
	/// it is cleared in the inspector.
	/// </summary>
	[SerializeField]
	private bool _lockNavigationOnSelect = true;

	[SerializeField]
	private Image _headerBackground;

	[SerializeField]
	private Image _widgetBackground;

	[SerializeField]
	private TMP_Text _headerText;

	[SerializeField]
	private SandboxWidgetStateColours _stateColours;

	private int _index;

	private SandboxSettingsContainerUI _parentMenu;

	private bool _isWidgetActive;

	public SandboxOptions SandboxOption
	{
		get
		{
			return default(SandboxOptions);
		}
		set
		{
		}
	}

	public bool HasBeenClickedInto { get; set; }

	public bool IsWidgetActive
	{
		get
		{
			return default(bool);
		}
		set
		{
		}
	}

	private void SetWidgetActive(bool active)
	{
	}

	public void Setup(SandboxSettingsContainerUI parentMenu)
	{
	}

	public void SetData(SandboxOptions option, SandboxSettings settings)
	{
	}

	private void Set(int numOptions, int startingIndex, Func<int, string> getOptionName, Action<int> onSelect)
	{
	}

	public override void PrimaryPress()
	{
	}

	private void Update()
	{
	}

	public override void OnMove(AxisEventData eventData)
	{
	}

	public override void OnDeselect(BaseEventData data)
	{
	}

	public override void Destroy()
	{
	}
}
