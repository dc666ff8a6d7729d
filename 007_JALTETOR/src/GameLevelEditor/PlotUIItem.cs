/*
 * Unity component for one row in the level editor's plot list, tying a plot to its row UI and
 * visual overlay. Setup stores the editor UI and the plot, and RefreshLayout records the row's
 * index. Selected is worked out on every read by comparing the stored plot with the level editor
 * singleton's selected plot area.
 */
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	public class PlotUIItem : MonoBehaviour
	{
		/// <summary>
		/// Public and serialized, so the inspector can also assign it; Setup overwrites it, and
		/// FloorAreaPlotInstance returns it.
		/// </summary>
		public FloorAreaPlotInstance _plot;
		public LevelEditorUIPlotListItem _rowUI;
		public LevelEditorPlotVisualOverlay _plotVisualOverlay;

		/// <summary>
		/// Set only by Setup.
		/// </summary>
		private LevelEditorUI _levelEditorUI;

		public FloorAreaPlotInstance FloorAreaPlotInstance => _plot;

		/// <summary>
		/// Whether the plot is the level editor's selected one.
		/// </summary>
		public bool Selected => _plot != null && JALTETOR.GameLevelEditor.LevelEditor.Instance != null && JALTETOR.GameLevelEditor.LevelEditor.Instance.SelectedPlotArea == _plot;

		public bool VisibleOverlays { get; set; }

		/// <summary>
		/// Starts white until something assigns a color.
		/// </summary>
		public Color ColorMat { get; set; } = Color.white;

		/// <summary>
		/// The row's index in the plot list.
		/// </summary>
		public int LayoutIndex { get; private set; }

		/// <summary>
		/// Until Setup or the inspector gives a plot, Selected stays false because of its null
		/// check.
		/// </summary>
		public void Setup(LevelEditorUI levelEditorUI, FloorAreaPlotInstance plot)
		{
			_levelEditorUI = levelEditorUI;
			_plot = plot;
		}

		/// <summary>
		/// Only stores the value, so RefreshLayout(3) sets LayoutIndex to 3 and moves nothing.
		/// </summary>
		public void RefreshLayout(int index) => LayoutIndex = index;

		public void RefreshMaterialColor()
		{
		}

		public void RefreshVisibility()
		{
		}

		public void RefreshValidIndicator()
		{
		}
	}
}
