/*
 * Adds a title and a rounded percentage label to the icon bar. Its Set override runs the base bar
 * update and then writes the percentage, so every overload that ends in Set(float, bool) updates
 * the label. It also holds the room given through Initialise.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	//? bar with icon widget
	public class WidgetBarWithIconRate : WidgetBarWithIcon
	{
		[SerializeField] private TMPro.TMP_Text _textTitle;
		[SerializeField] private TMPro.TMP_Text _textPercentage;

		private Action<WidgetBarWithIconRate> _func;
		private float _lastValue = 0;

		public void Set(float value, Sprite icon, string title, bool bForceReset = false)
		{
			_textTitle.text = title;
			// This goes through the icon overload and ends in the override below, so the
			// percentage is refreshed too.
			Set(value, icon, bForceReset);
		}
		
		public override void Set(float value, bool bForceReset = false)
		{
			base.Set(value, bForceReset);

			// The raw value is used, not the clamped one, and it is rounded half up: 0.456 gives
			// 45.6, which shows as 46%, and 1.3 shows as 130%.
			var floatValue = value * 100f;
			// The label is written even if the base call returned early because the object is
			// inactive.
			if(_textPercentage != null)
				_textPercentage.text = string.Format("{0}%", Mathf.FloorToInt(floatValue + 0.5f));

			_lastValue = value;
		}

		public void Get(Action<WidgetBarWithIconRate> func)
		{
			_func = func;
			_lastValue = -1;

			Refresh();
		}

		public override void Refresh()
		{
			if(_func != null)
				_func(this);
		}

		public override void Destroy()
		{
			base.Destroy();

			_func = null;
		}

		/// <summary> The room whose rate the bar shows. </summary>
		public RoomInstance Room { get; private set; }

		public void Initialise(RoomInstance room)
		{
			Room = room;
		}
	};
}
