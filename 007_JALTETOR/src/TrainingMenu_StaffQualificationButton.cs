/*
 * Unity component for one qualification button in the training menu, wired to its containers,
 * button, icon, texts and arrow through Inspector-assigned references. It stores the staff member,
 * qualification and click callback it is given, and it keeps a handle for an addressable sprite
 * operation. Public methods set it up, switch it to ready or locked, reset or clean it up, and
 * link left and right navigation.
 */
using System;
using System.Runtime.InteropServices;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using TMPro;
using JALTETOR;
using UnityEngine;
using UnityEngine.UI;

public class TrainingMenu_StaffQualificationButton : MonoBehaviour
{
	public UINavigationFocus NavigationFocus
	{
		get;
	}


	public Qualification Qualification
	{
		get;
	}


	public void Set(StaffInstance staff, Qualification qualification, Action<TrainingMenu_StaffQualificationButton> onButtonClick)
	{
	}


	public void Cleanup()
	{
	}


	/// <summary>
	/// The [Optional] attribute lets callers omit staff and onButtonClick, and C# then passes null
	/// for each omitted argument.
	/// </summary>
	public void SetReady([Optional] StaffInstance staff, [Optional] Action<TrainingMenu_StaffQualificationButton> onButtonClick)
	{
	}


	public void SetLocked()
	{
	}


	public void ResetButtonState()
	{
	}


	public void SetNavigationOnLeft(UINavigationFocus focus)
	{
	}


	public void SetNavigationOnRight(UINavigationFocus focus)
	{
	}


	private void OnButtonClick()
	{
	}


	[SerializeField]
	private GameObject _qualificationContainer;


	[SerializeField]
	private GameObject _addNewContainer;


	[SerializeField]
	private UIButton _button;


	[SerializeField]
	private Image _iconImage;


	[SerializeField]
	private TMP_Text _nameText;


	[SerializeField]
	private TMP_Text _levelText;


	[SerializeField]
	private GameObject _arrow;


	private StaffInstance _staff;


	private Qualification _qualification;


	/// <summary>
	/// The callback receives this button instance, so one shared handler can tell which of several
	/// buttons was clicked.
	/// </summary>
	private Action<TrainingMenu_StaffQualificationButton> _onButtonClick;


	private SpriteAsyncOperationHandle _iconImageOperationHandle;
}
