/*
 * Shows a timed confirmation after a resolution change. While the state is Idle, Update counts the
 * delay down on UI time and prints the whole seconds left. The Accept button, the Undo button or
 * running out of time moves the state out of Idle, which stops the count. Callers read
 * CurrentState, and OnEnable restarts the timer each time the prompt is shown.
 */
using UnityEngine;

using BELLENO.Core.UI;
using BELLENO.Core.Localisation;
using TMPro;

namespace JALTETOR {

public class PreferencesChangeResolutionPrompt : MonoBehaviour
{
	public UINavigationFocus InitialFocus => _initialFocus;

	[SerializeField, Tooltip("The initial focused component within the prompt")]
	private UINavigationFocus _initialFocus;

	[SerializeField, Tooltip("The Accept button of the prompt")]
	private UIButton _acceptButton;

	[SerializeField, Tooltip("The Undo button of the prompt")]
	private UIButton _undoButton;

	[SerializeField, Tooltip("The text that displays the countdown remaining")]
	private TMP_Text _countdownText;

	[SerializeField, Tooltip("The countdown message")]
	private LocalisedString _countdownString;

	[SerializeField, Tooltip("The delay after which the prompt timeouts and reverts the resolution change")]
	private float _resetDelay;

	public State CurrentState => _currentState;

	private State _currentState;
	private float _remainingTime;

	private void Awake()
	{
		_acceptButton.OnClick.AddListener(AcceptResolution);
		_undoButton.OnClick.AddListener(UndoResolution);
	}

	private void OnEnable()
	{
		_remainingTime = _resetDelay;
		_currentState = State.Idle;
	}

	private void Update()
	{
		if (_currentState == State.Idle)
		{
			// With a delay of 10, after 9.2 seconds 0.8 remains and CeilToInt shows 1.
			_remainingTime -= UITime.deltaTime;

			// Format countdown message to reflect the remaining time to undo
			_countdownText.text = string.Format(_countdownString.GetLocalisedString(), Mathf.CeilToInt(_remainingTime));

			// On timeout the state becomes Accept for a moment, but UndoResolution overwrites it,
			// so it ends as Undo.
			if (_remainingTime <= 0.0f)
			{
				_currentState = State.Accept;
				UndoResolution();
			}
		}
	}

	private void AcceptResolution()
	{
		_currentState = State.Accept;
	}

	private void UndoResolution()
	{
		_currentState = State.Undo;
	}

	public enum State
	{
		Idle,
		Undo,
		Accept,
	}
}

}
