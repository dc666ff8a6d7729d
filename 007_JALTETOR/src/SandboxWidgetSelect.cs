/*
 * Widget with inspector-assigned title text, button and button label; Set takes a title, button
 * text, sandbox save index and an int callback.
 */
using System;
using TMPro;
using BELLENO.Core.UI;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace JALTETOR;

public class SandboxWidgetSelect : Widget
{
	[SerializeField]
	private TMP_Text _textTitle;

	[SerializeField]
	private UIButton _button;

	[SerializeField]
	private TMP_Text _textButton;

	private int _sandboxIndex;

	public void Set(string title, string buttonText, int sandboxSaveIndex, Action<int> onSelect)
	{
	}

	public override void Destroy()
	{
	}
}
