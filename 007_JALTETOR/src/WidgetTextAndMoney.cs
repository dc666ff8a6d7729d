/*
 * Adds a currency amount beside the label. A zero amount shows the localised "$HUD_FREE" text, and
 * any other amount is formatted by the currency helper. Set can also mark a cost as unaffordable
 * in red with an extra marker. A bound callback can update the amount on each Refresh.
 */
using BELLENO.Core.Localisation;
using System;
using BELLENO.Core.UI;
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class WidgetTextAndMoney : WidgetText
{
	[SerializeField]
	private TMP_Text _textMoney;

	[SerializeField]
	private Transform _rootCannotAfford;

	/// <summary>
	/// A separate callback from WidgetText's. Refresh runs the base one first, then this one.
	/// </summary>
	private Action<WidgetTextAndMoney> _func;

	private FormatCurrencyHelper _moneyTextHelper = new FormatCurrencyHelper();

	public void Set(string text, int amount, bool canAfford = true)
	{
		Set(text);
		if (_textMoney != null)
		{
			// The helper is recreated if it is null.
			if (_moneyTextHelper == null)
			{
				_moneyTextHelper = new FormatCurrencyHelper();
			}
			if (amount == 0)
			{
				_textMoney.text = LocalisationManager.instance.GetLocalisedString("$HUD_FREE");
			}
			else
			{
				_textMoney.text = _moneyTextHelper.ToString(amount);
			}
			// Unaffordable amounts are shown in red, and the marker object is shown when one is
			// assigned.
			_textMoney.color = (canAfford ? new Color(0.42f, 0.23f, 0.11f) : Color.red);
			if (_rootCannotAfford != null)
			{
				_rootCannotAfford.gameObject.SetActive(!canAfford);
			}
		}
	}

	/// <summary> Shows the amount alone, leaving the label as it is. </summary>
	public void SetMoney(int amount)
	{
		if (_textMoney != null)
		{
			_moneyTextHelper ??= new FormatCurrencyHelper();
			_textMoney.text = amount == 0 ? LocalisationManager.instance.GetLocalisedString("$HUD_FREE") : _moneyTextHelper.ToString(amount);
		}
	}

	/// <summary> Clears the amount and hides the cannot-afford marker. </summary>
	public void ShowNothing()
	{
		if (_textMoney != null)
		{
			_textMoney.text = string.Empty;
		}
		if (_rootCannotAfford != null)
		{
			_rootCannotAfford.gameObject.SetActive(false);
		}
	}

	public void Get(Action<WidgetTextAndMoney> func)
	{
		_func = func;
	}

	/// <summary> Labels the row and refreshes the amount from func, in the given currency. </summary>
	public void Initialise(string text, Func<float> func, CurrencyType currency)
	{
		Set(text);
		// The float is cast to int, truncating toward zero. For example 12.9 shows 12, and -0.5
		// becomes 0 and so shows the free text.
		Get(widget => widget.SetMoney((int)func()));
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
		// This widget's callback is cleared first; the base Destroy then clears WidgetText's.
		Get(null);
		base.Destroy();
	}
}
