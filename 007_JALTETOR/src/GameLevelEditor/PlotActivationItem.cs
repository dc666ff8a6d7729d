using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// Links an item to its highlight and the editor plot that triggered it.
	/// </summary>
	public class PlotActivationItem
	{
		public GameItemInstance   Item;
		public DragSelectItemVisual HighlightVisual;
		public LevelEditorPlot TriggeringEditorPlot;

		/// <summary>
		/// The object under the item that carries the activation, when it has one.
		/// </summary>
		public GameObject gameObject { get; protected set; }

		public bool IndicatorsShown { get; private set; }

		public bool IndicatorsSelected { get; private set; }

		public PlotActivationItem()
		{
		}

		public PlotActivationItem(GameObject activationObject)
		{
			gameObject = activationObject;
		}

		public void ShowPlotActivationItemIndicators(bool bShow, bool bSelected)
		{
			IndicatorsShown = bShow;
			IndicatorsSelected = bShow && bSelected;
			if (HighlightVisual != null)
				HighlightVisual.gameObject.SetActive(bShow);
		}

		/// <summary>
		/// The activation object is parented to the item, so it moves with the plot.
		/// </summary>
		public void OnPlotMoved()
		{
		}
	}
}
