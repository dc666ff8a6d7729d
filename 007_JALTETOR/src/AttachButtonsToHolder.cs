using System;

namespace JALTETOR
{
	/// <summary>
	/// Lays out a button by its type; tells listeners when the type changes.
	/// </summary>
	public class AttachButtonsToHolder
	{
		public enum ButtonType
		{
			None,
			UISelectButton
		}

		public ButtonType Type { get; private set; }

		public event Action<ButtonType, object> OnButtonTypeChanged;

		public void ButtonTypeChangedEvent(ButtonType type, object source)
		{
			Type = type;
			OnButtonTypeChanged?.Invoke(type, source);
		}
	}
}
