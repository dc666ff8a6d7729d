/*
 * A stepper control: a minus button, a plus button and an optional input field beside a label.
 * Callers configure it through Set with the decrement and increment actions, a formatter, and
 * confirm and reject callbacks. Pointer presses on the buttons and horizontal Move input both go
 * through OnClickDecrement or OnClickIncrement. Those run the stored action only while that button
 * is interactable, then call Refresh so any callback bound through Get can redraw. Select and
 * Cancel input run the confirm and reject callbacks and play a menu sound.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.Serialization;

namespace JALTETOR;

public class WidgetStepper : WidgetText, IElementWithInput
{
	[SerializeField]
	private UIButton _buttonDecrement;

	[SerializeField]
	private UIButton _buttonIncrement;

	[SerializeField]
	private GameObject _selectedGraphics;

	/// <summary>
	/// Confirm and reject callbacks stored by Set. Either may be null, and then only the sound
	/// plays in OnConfirm and OnReject.
	/// </summary>
	private Action _onConfirmCallback;

	private Action _onRejectCallback;

	private Action _decrement;

	private Action _increment;

	/// <summary>
	/// Formatter stored by Set. Only UpdateText reads it; Refresh does not.
	/// </summary>
	private Func<string> _textFormattingCallback;

	public UIButton ButtonDecrement => _buttonDecrement;

	public UIButton ButtonIncrement => _buttonIncrement;

	/// <summary>
	/// Exposes the increment button as the navigation focus target.
	/// </summary>
	public UINavigationFocus ButtonPlusFocus => _buttonIncrement;

	/// <summary> Run when the minus button is pressed. </summary>
	public Action Event_OnDecrement
	{
		get => _decrement;
		set => _decrement = value;
	}

	/// <summary> Run when the plus button is pressed. </summary>
	public Action Event_OnIncrement
	{
		get => _increment;
		set => _increment = value;
	}

	/// <summary> Raised with the stepped value when typing in the field ends. </summary>
	public event Action<int> Event_OnEndEdit;

	[SerializeField]
	private TMPro.TMP_InputField _textField;

	public TMPro.TMP_InputField Widget_TextField => _textField;

	/// <summary>
	/// Text that does not parse as an int raises nothing: empty input, non-digits, or a value
	/// outside the Int32 range. For example "12" raises 12 and "abc" raises nothing.
	/// </summary>
	private void OnEndEdit(string text)
	{
		if (int.TryParse(text, out int step))
			Event_OnEndEdit?.Invoke(step);
	}

	protected override void Awake()
	{
		base.Awake();
		// Listeners are added to pointer-down, so a step happens on press rather than on release.
		_buttonDecrement.onPointerDown.AddListener(OnClickDecrement);
		_buttonIncrement.onPointerDown.AddListener(OnClickIncrement);
		// The input field is optional; without it GetText returns null and no end-edit events are
		// raised.
		if (_textField != null)
			_textField.onEndEdit.AddListener(OnEndEdit);
	}

	public void DecrementInteractable(bool interact)
	{
		// The text colour only changes when the state really changes and selection graphics are
		// assigned. It is opaque when interactable and has alpha 0.43 otherwise.
		if (ButtonDecrement != null && ButtonDecrement.interactable != interact)
		{
			if (_selectedGraphics != null)
			{
				SetTextColor(interact ? new Color(0.42f, 0.23f, 0.11f, 1f) : new Color(0.42f, 0.22f, 0.11f, 0.43f));
			}
			if (interact && _onConfirmCallback != null)
			{
				_onConfirmCallback();
				DecrementInteractable(false);
			}
		}
		// This assignment runs even when the state is unchanged.
		ButtonDecrement.interactable = interact;
	}

	public void IncrementInteractable(bool interact)
	{
		if (ButtonIncrement != null && ButtonIncrement.interactable != interact)
		{
			if (_selectedGraphics != null)
			{
				SetTextColor(interact ? new Color(0.42f, 0.23f, 0.11f, 1f) : new Color(0.42f, 0.22f, 0.11f, 0.43f));
			}
			if (interact && _onConfirmCallback != null)
			{
				_onConfirmCallback();
				IncrementInteractable(false);
			}
		}
		ButtonIncrement.interactable = interact;
	}

	/// <summary>
	/// The getter returns true whatever was set, so the interactable checks in UpdateInput always
	/// pass.
	/// </summary>
	public override bool interactable
	{
		get
		{
			return true;
		}
		set
		{
			// Button states change only when selection graphics are assigned. Without them,
			// setting this property has no effect.
			if (_selectedGraphics != null)
			{
				_buttonDecrement.interactable = value;
				_buttonIncrement.interactable = value;
				SetTextColor(value ? new Color(0.42f, 0.23f, 0.11f, 1f) : new Color(0.42f, 0.22f, 0.11f, 0.43f));
			}
		}
	}

	/// <summary>
	/// Order matters here. Callbacks are stored first, so the Refresh below and any later clicks
	/// see them. Both buttons are then reset, the selection highlight is hidden, and everything is
	/// re-enabled.
	/// </summary>
	public void Set(Action decrement, Action increment, Func<string> format, Action onConfirm = null, Action onReject = null)
	{
		_onConfirmCallback = onConfirm;
		_onRejectCallback = onReject;
		_decrement = decrement;
		_increment = increment;
		_textFormattingCallback = format;
		_buttonDecrement.Initialise(null, null, null);
		_buttonIncrement.Initialise(null, null, null);
		Refresh();
		if (_selectedGraphics != null)
		{
			_selectedGraphics.SetActive(value: false);
		}
		// With selection graphics present, this re-enables both buttons and restores the opaque
		// text colour.
		interactable = true;
	}

	private void OnClickIncrement()
	{
		// This check gates both pointer presses and Move input, so a disabled button ignores both.
		if (ButtonIncrement.interactable)
		{
			Increment();
		}
	}

	private void OnClickDecrement()
	{
		if (ButtonDecrement.interactable)
		{
			Decrement();
		}
	}

	/// <summary>
	/// Refresh runs even when no increment action is set, so bound callbacks still redraw.
	/// </summary>
	private void Increment()
	{
		if (_increment != null)
		{
			_increment();
		}
		Refresh();
	}

	private void Decrement()
	{
		if (_decrement != null)
		{
			_decrement();
		}
		Refresh();
	}

	/// <summary>
	/// The hovered stepper shows as selected.
	/// </summary>
	public void GainFocus(bool hasFocus)
	{
		SetSelectedVisuals(hasFocus);
	}

	public string GetText()
	{
		return _textField != null ? _textField.text : null;
	}

	/// <summary>
	/// The same text colour is applied whether selected is true or false.
	/// </summary>
	public void SetSelectedVisuals(bool selected)
	{
		if (_selectedGraphics != null)
		{
			_selectedGraphics.SetActive(selected);
			SetTextColor(new Color(0.93f, 0.93f, 0.87f, 1f));
		}
	}

	public override void Destroy()
	{
		base.Destroy();
	}

	/// <summary>
	/// Only one branch runs per frame, in priority order: Move, then Select, then Cancel. Cancel
	/// does not check interactable. For Move, a horizontal value under 0.1 in magnitude is ignored.
	/// For example x = -0.5 decrements, x = 0.5 increments and x = 0.05 does nothing.
	/// </summary>
	public void UpdateInput()
	{
		if (interactable && ApplicationManager.instance.Input.WasPerformedThisFrame(InputDefines.Action.Move))
		{
			Vector2 vector = ApplicationManager.instance.Input.ReadVector2(InputDefines.Action.Move);
			if (!(Mathf.Abs(vector.x) < 0.1f))
			{
				vector = ApplicationManager.instance.Input.ReadVector2(InputDefines.Action.Move);
				if (vector.x <= 0f)
				{
					OnClickDecrement();
				}
				else
				{
					OnClickIncrement();
				}
			}
		}
		else if (interactable && ApplicationManager.instance.Input.WasClickedThisFrame(InputDefines.Action.Select))
		{
			OnConfirm();
		}
		else if (ApplicationManager.instance.Input.WasClickedThisFrame(InputDefines.Action.Cancel))
		{
			OnReject();
		}
	}

	/// <summary>
	/// Does nothing without a formatter. The formatted string goes through WidgetText.Set, so a
	/// result starting with "$" is localised.
	/// </summary>
	public void UpdateText()
	{
		if (_textFormattingCallback != null)
		{
			string formattedText = _textFormattingCallback();
			Set(formattedText);
		}
	}

	public void OnConfirm()
	{
		if (_onConfirmCallback != null)
		{
			_onConfirmCallback();
		}
		// The sound plays whether or not a confirm callback exists.
		ApplicationManager.instance.SFX.PlaySFX(SFXDefines.ID.HUDMenuSelect);
	}

	public void OnReject()
	{
		if (_onRejectCallback != null)
		{
			_onRejectCallback();
		}
		ApplicationManager.instance.SFX.PlaySFX(SFXDefines.ID.HUDMenuClose);
	}

	/// <summary>
	/// Runs the reject callback like OnReject but plays no sound.
	/// </summary>
	public void OnHUDRequestClose([Optional] IHUDElement element)
	{
		if (_onRejectCallback != null)
		{
			_onRejectCallback();
		}
	}
}
