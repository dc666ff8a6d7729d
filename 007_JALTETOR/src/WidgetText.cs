/*
 * Base text widget. Set writes a label, resolving strings that start with "$" through the
 * localisation manager. Tooltips are installed as listeners on the spawner's event and fill the
 * tooltip when it appears. Get stores a callback that Refresh runs with this widget, so owners can
 * rebind values on each refresh. Subclasses keep their own callback, which their Refresh runs
 * after this one.
 */
using BELLENO.Core.Localisation;
using System;
using BELLENO.Core.UI;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetText : WidgetUpdate
{
	[SerializeField]
	private TMP_Text _textText;

	[SerializeField]
	private TooltipSpawner _tooltipSpawner;

	private Action<WidgetText> _func;

	public BELLENO.Core.Localisation.LocalisedString text { get; } = new BELLENO.Core.Localisation.LocalisedString();

	public void Set(string text)
	{
		// Only "$"-prefixed keys are localised. Null and empty strings are written as they are.
		if (!string.IsNullOrEmpty(text) && text.StartsWith("$"))
		{
			text = LocalisationManager.instance.GetLocalisedString(text);
		}
		_textText.text = text;
		// Set clears tooltip listeners, so tooltips must be set afterwards, as SetWithTooltip
		// does.
		if (_tooltipSpawner != null)
		{
			_tooltipSpawner.unityEvent.RemoveAllListeners();
		}
	}

	public Sprite Icon { get; private set; }

	/// <summary> Shows the value beside the icon; the label names it. </summary>
	public void Initialise(Sprite icon, LocalisedString label, string value, bool showTooltip)
	{
		Icon = icon;
		Set(value);
	}

	public void SetWithTooltip(string text, string tooltipText)
	{
		Set(text);
		SetTooltip(tooltipText);
	}

	public void SetTooltip(string tooltipText)
	{
		if (_tooltipSpawner == null)
		{
			return;
		}
		_tooltipSpawner.unityEvent.RemoveAllListeners();
		// The tooltip text is resolved each time the tooltip appears. Empty text hides the tooltip
		// instead of showing it blank.
		_tooltipSpawner.unityEvent.AddListener(delegate(Tooltip tooltip)
		{
			if (!string.IsNullOrEmpty(tooltipText))
			{
				if (tooltipText.StartsWith("$"))
				{
					tooltip.SetText(LocalisationManager.instance.GetLocalisedString(tooltipText));
				}
				else
				{
					tooltip.SetText(tooltipText);
				}
				tooltip.gameObject.SetActive(value: true);
			}
			else
			{
				tooltip.gameObject.SetActive(value: false);
			}
		});
		// The spawner's text is only updated when it already held non-null text; otherwise it
		// stays null.
		_tooltipSpawner.text = ((_tooltipSpawner.text != null) ? tooltipText : null);
		// With empty or null text the spawner is disabled, so no tooltip appears.
		_tooltipSpawner.enabled = !string.IsNullOrEmpty(tooltipText);
	}

	public void SetTooltip2(string tooltipText1, string tooltipText2)
	{
		if (_tooltipSpawner != null)
		{
			_tooltipSpawner.unityEvent.RemoveAllListeners();
			_tooltipSpawner.unityEvent.AddListener(delegate(Tooltip tooltip)
			{
				string firstPart = string.Empty;
				if (!string.IsNullOrEmpty(tooltipText1))
				{
					if (tooltipText1.StartsWith("$"))
					{
						firstPart = LocalisationManager.instance.GetLocalisedString(tooltipText1);
					}
					else
					{
						firstPart = tooltipText1;
					}
				}
				string secondPart = string.Empty;
				if (!string.IsNullOrEmpty(tooltipText2))
				{
					if (tooltipText2.StartsWith("$"))
					{
						secondPart = LocalisationManager.instance.GetLocalisedString(tooltipText2);
					}
					else
					{
						secondPart = tooltipText2;
					}
					// The ".\n" separator is added only when both parts are non-empty, so "A" and
					// "B" give "A.\nB", while "A" alone gives "A".
					if (!string.IsNullOrEmpty(firstPart))
					{
						firstPart += ".\n";
					}
				}
				string combinedText = firstPart + secondPart;
				if (!string.IsNullOrEmpty(combinedText))
				{
					tooltip.SetText(combinedText);
					tooltip.gameObject.SetActive(value: true);
				}
				else
				{
					tooltip.gameObject.SetActive(value: false);
				}
			});
			// Unlike the tooltip itself, this stores the raw keys with an unconditional separator.
			_tooltipSpawner.text = ((_tooltipSpawner.text != null) ? (tooltipText1 + ".\n" + tooltipText2) : null);
			_tooltipSpawner.enabled = !string.IsNullOrEmpty(tooltipText1) || !string.IsNullOrEmpty(tooltipText2);
		}
	}

	public void SetTextColor(Color color)
	{
		if (_textText != null)
		{
			_textText.color = color;
		}
	}

	public void Get(Action<WidgetText> func)
	{
		_func = func;
	}

	public override void Refresh()
	{
		base.Refresh();
		if (_func != null)
		{
			// The callback runs after the base refresh.
			_func(this);
		}
	}

	public override void Destroy()
	{
		// The callback is dropped before the base teardown, so it cannot run during or after
		// Destroy.
		Get(null);
		base.Destroy();
	}
}
