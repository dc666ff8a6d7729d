using System;

namespace JALTETOR
{
	/// <summary>
	/// A message popup with a title and body from localisation groups and buttons whose callbacks
	/// get the index of the pressed button.
	/// </summary>
	public class PopupMessage
	{
		public const string NoYesLocGroup = "Popup_NoYes";

		public string TitleLocGroup { get; private set; }

		public string TitleKey { get; private set; }

		public bool Blocking { get; private set; }

		public string BodyLocGroup { get; private set; }

		public string BodyKey { get; private set; }

		public Func<int, bool> ButtonCallback { get; private set; }

		public static PopupMessage CreatePopupMessage(string locGroup, string titleKey, bool blocking)
		{
			return new PopupMessage { TitleLocGroup = locGroup, TitleKey = titleKey, Blocking = blocking };
		}

		public void SetBodyString(string locGroup, string bodyKey)
		{
			BodyLocGroup = locGroup;
			BodyKey = bodyKey;
		}

		public void AddButtonCallback(Func<int, bool> callback)
		{
			ButtonCallback += callback;
		}
	}
}
