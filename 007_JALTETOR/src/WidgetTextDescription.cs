/*
 * Shows one description string and localises "$"-prefixed keys. An owner can bind a callback with
 * Get, which Refresh runs after the base refresh to rewrite the description.
 */
using BELLENO.Core.Localisation;
using System;
using TMPro;
using UnityEngine;

namespace JALTETOR;

public class WidgetTextDescription : WidgetUpdate
{
	[SerializeField]
	private TMP_Text _textDescription;

	private Action<WidgetTextDescription> _func;

	public void Set(string description)
	{
		_textDescription.text = "";
		// A null description throws here, because StartsWith is called without a null check.
		if (!description.StartsWith("$"))
		{
			_textDescription.text = description;
		}
		else
		{
			_textDescription.text = LocalisationManager.instance.GetLocalisedString(description);
		}
	}

	public void Get(Action<WidgetTextDescription> func)
	{
		_func = func;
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
