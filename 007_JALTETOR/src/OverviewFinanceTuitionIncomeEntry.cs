/*
 * Scroll view row for one tuition income entry, showing a course name, course icon, amount and
 * background, with the public Button as its navigation focus.
 */
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class OverviewFinanceTuitionIncomeEntry : ScrollViewItem
{
	public UIButton Button;

	[SerializeField]
	private TMP_Text _textCourseName;

	[SerializeField]
	private Image _iconCourse;

	[SerializeField]
	private TMP_Text _textAmount;

	[SerializeField]
	private Image _background;

	/// <summary>
	/// Handle for the asynchronous sprite load of the course icon.
	/// </summary>
	private SpriteAsyncOperationHandle _iconCourseOperationHandle;

	public override UINavigationFocus NavigationFocus => Button;

	public override void Refresh(IData dataIn)
	{
	}

	public override void Reset()
	{
	}
}
