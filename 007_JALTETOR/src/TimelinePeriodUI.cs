/*
 * Declares a timeline element that holds four inspector images, for main fill, contrast bar, error
 * and arrival border, along with public layout and tooltip references and two setters that take a
 * main color and a bar color.
 */
using TMPro;
using Unity.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

public class TimelinePeriodUI : TimelineElementUI
{
	public RectTransform RectTransform;

	public TooltipSpawner TooltipSpawner;

	[SerializeField]
	private Image _imageMainFill;

	[SerializeField]
	private Image _imageContrastBar;

	[SerializeField]
	private Image _imageError;

	[SerializeField]
	private Image _imageArrivalPeriodBorder;

	public bool Active { get; }

	public void SetColors(Color main, Color bar)
	{
	}

	public void SetAsArrival(Color main, Color bar)
	{
	}
}
