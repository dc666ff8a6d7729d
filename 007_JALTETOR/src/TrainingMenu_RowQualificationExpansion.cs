/*
 * Unity component for one training menu row that holds a set of qualification buttons assigned in
 * the Inspector and links navigation above and below it. Set takes the qualifications, a staff
 * member and a highlight callback, and Close shuts the row.
 */
using System;
using BELLENO.Core.UI;
using JALTETOR;
using UnityEngine;

public class TrainingMenu_RowQualificationExpansion : MonoBehaviour
{
	public TrainingMenu_StaffQualificationButton[] QualificationButtons
	{
		get;
	}


	public UINavigationFocus InitialFocus
	{
		get;
	}


	public void Set(Qualifications qualifications, StaffInstance staff, Action onQualificationHighlighted)
	{
	}


	public void Close()
	{
	}


	public void SetNavigationOnUp(UINavigationFocus focus)
	{
	}


	public void SetNavigationOnDown(UINavigationFocus focus)
	{
	}


	private void OnButtonSelected(TrainingMenu_StaffQualificationButton button)
	{
	}


	[SerializeField]
	private TrainingMenu_StaffQualificationButton[] _qualificationButtons;


	/// <summary>
	/// Public delegate field, so any caller can assign or replace it, and it stays null until
	/// something does.
	/// </summary>
	public Action<Qualification> OnQualificationButtonSelected;
}
