using System;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A popup that asks a question and hands the chosen option to a callback.
/// </summary>
public class QuestionPopup : MonoBehaviour
{
	private Func<int, bool> _onOptionSelected;

	public string Title { get; private set; }
	public string Question { get; private set; }

	public void Open(string title, string question, Func<int, bool> onOptionSelected, Transform parent)
	{
		Title = title;
		Question = question;
		_onOptionSelected = onOptionSelected;
		transform.SetParent(parent, false);
		gameObject.SetActive(true);
	}
}
