/*
 * Satisfaction icon widget with Inspector arrays of sprites and colours. iconsMaxIndex and
 * coloursMaxIndex store their top indices, and _maxIndicesCached marks whether those indices have
 * been stored.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class WidgetSatisfactionIconSwapper : Widget
{
	[SerializeField]
	private Image _iconSatisfaction;

	[SerializeField]
	private Image _iconSatisfactionBG;

	[SerializeField]
	private Sprite[] _satisfactionIcons;

	[SerializeField]
	private Color[] _satisfactionColors;

	private int iconsMaxIndex;

	private int coloursMaxIndex;

	/// <summary>
	/// Starts false, the default for bool.
	/// </summary>
	private bool _maxIndicesCached;

	protected override void Awake()
	{
	}

	public void Set(float normalisedSatisfaction)
	{
	}

	public override void Destroy()
	{
	}

	private void CacheMaxIndices()
	{
	}
}
