/*
 * A HUD element that reports the result of an academic activity. It holds serialized references
 * for the icon, name, score and grade, and a handle for each of its two sprite loads, which
 * OnDestroy disposes.
 */
using TMPro;
using BELLENO.Core.Addressables;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class InWorldClassResultMessage : InWorldHudElement
{
	[SerializeField]
	private Image _imageIcon;

	[SerializeField]
	private TMP_Text _textName;

	[SerializeField]
	private TMP_Text _textScore;

	[SerializeField]
	private Image _imageScoreBG;

	[SerializeField]
	private Image _imageGrade;

	[SerializeField]
	private Transform _rootClassFunding;

	[SerializeField]
	private TMP_Text _textClassFunding;

	[SerializeField]
	private AnimationCurve _alphaCurve;

	private SpriteAsyncOperationHandle _imageIconAsyncOperation;

	private SpriteAsyncOperationHandle _imageGradeAsyncOperation;

	public void Set(AcademicActivityInstance activity, int classFunding)
	{
		_rootClassFunding.gameObject.SetActive(activity.Completed);
		if (activity.Completed)
		{
			// The funding row is shown only for completed activities, and negative funding is
			// clamped, so -500 shows as "$0".
			_textClassFunding.text = $"${NumberFormatter.ThousandSeparators(Mathf.Max(classFunding, 0))}";
		}
	}

	private void OnDestroy()
	{
		_imageIconAsyncOperation.Dispose();
		_imageGradeAsyncOperation.Dispose();
	}
}
