using BELLENO.Core.Localisation;
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetTextAndStat : WidgetText
{
	[SerializeField]
	private TMP_Text _textStat;

	/// <summary> Optional text above the stat. </summary>
	public TMP_Text topText;

	private Action<WidgetTextAndStat> _func;

	public void Set(string text, string stat)
	{
		Set(text);
		// The stat also gets "$" localisation, so a stat beginning with "$" is looked up as a key.
		SetText(stat);
	}

	public void SetText(string text)
	{
		if (!string.IsNullOrEmpty(text) && text.StartsWith("$"))
		{
			text = LocalisationManager.instance.GetLocalisedString(text);
		}
		_textStat.text = text;
	}

	public void SetStat(string stat)
	{
		SetText(stat);
	}

	public void Set(string text, int stat)
	{
		// Concat turns the int into its decimal text, for example 42 becomes "42".
		string statText = string.Concat(stat);
		Set(text, statText);
	}

	public void Get(Action<WidgetTextAndStat> func)
	{
		_func = func;
	}

	/// <summary> Adds a callback run on every Refresh, after those already added. </summary>
	public void AddCallback(Action<WidgetTextAndStat> func)
	{
		_func += func;
	}

	public ushort StatValue
	{
		set => SetStat(value.ToString());
	}

	public string ReadValueToString() => _textStat.text;

	/// <summary> Labels the row and refreshes the stat from func for the category, shown while isShown holds. </summary>
	public void Initialise(string text, Func<BreakCategory, float> func, BreakCategory category, Func<bool> isShown, int decimals)
	{
		Set(text);
		Get(widget =>
		{
			bool shown = isShown == null || isShown();
			widget.gameObject.SetActive(shown);
			if (shown)
			{
				widget.SetStat(func(category).ToString("F" + decimals));
			}
		});
	}

	/// <summary> Labels the row and refreshes the stat from func; location is the room the stat is about. </summary>
	public void Initialise(string text, Func<float> func, RoomInstance location)
	{
		Set(text);
		Get(widget => widget.SetStat(func().ToString("0.#")));
	}

	public override void Refresh()
	{
		base.Refresh();
		if (_func != null)
		{
			_func(this);
		}
	}

	public override void Destroy()
	{
		Get(null);
		base.Destroy();
	}
}
