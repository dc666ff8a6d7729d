using System;

namespace JALTETOR
{
	/// <summary>
	/// A tooltip laid out for one use: its kind, title key, when it shows and what runs when toggled.
	/// </summary>
	public class LayoutTooltip
	{
		public enum ETooltipLayoutType
		{
			CursorMode,
		}

		public ETooltipLayoutType LayoutType { get; private set; }

		public string TitleKey { get; private set; }

		public BuildTooltip.ShowType ShowType { get; private set; }

		public Action OnToggled { get; private set; }

		public Action Callbacks { get; private set; }

		public void SetCallbacks(Action callbacks)
		{
			Callbacks = callbacks;
		}

		public void SetData(ETooltipLayoutType layoutType, string titleKey, BuildTooltip.ShowType showType, Action onToggled)
		{
			LayoutType = layoutType;
			TitleKey = titleKey;
			ShowType = showType;
			OnToggled = onToggled;
		}
	}
}
