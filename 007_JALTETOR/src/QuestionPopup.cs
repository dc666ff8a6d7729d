using System;
using BELLENO.Core.UI;
using TMPro;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A popup that asks a question and hands the chosen option to a callback: each option button hands
/// its index, and the popup closes when the callback returns true.
/// </summary>
public class QuestionPopup : MonoBehaviour
{
	[SerializeField]
	private TMP_Text _title;

	[SerializeField]
	private TMP_Text _question;

	[SerializeField]
	private UIButton[] _options = new UIButton[0];

	private Func<int, bool> _onOptionSelected;

	public void Open(string title, string question, Func<int, bool> onOptionSelected, Transform parent)
	{
		_title.text = title;
		_question.text = question;
		_onOptionSelected = onOptionSelected;
		for (int i = 0; i < _options.Length; i++)
		{
			int option = i;
			_options[i].OnClick.AddListener(() => SelectOption(option));
		}
		transform.SetParent(parent, false);
		gameObject.SetActive(true);
	}

	private void SelectOption(int option)
	{
		if (_onOptionSelected(option))
			Destroy(gameObject);
	}
}
