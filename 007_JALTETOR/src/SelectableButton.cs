using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A panel that can be selected, with the look of its state.
	/// </summary>
	public class SelectableButton : MonoBehaviour
	{
		public enum State
		{
			Normal,
			Disabled,
		}

		[SerializeField] private BELLENO.Core.UI.UIButton _selectable;

		public BELLENO.Core.UI.UIButton Selectable => _selectable;

		public State CurrentState { get; private set; }

		public void SetState(State state)
		{
			CurrentState = state;
		}
	}
}
