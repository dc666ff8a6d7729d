using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR.GameLevelEditor
{
	/// <summary>
	/// The level editor's option lists and colours, as its UI reads them.
	/// </summary>
	public partial class LevelEditorConfig
	{
		/// <summary>
		/// The audio ambience kinds the editor offers; Value is the ambience type.
		/// </summary>
		public List<MenuOption> AudioAmbienceConfigs = new List<MenuOption>();

		public ELevelEditorScenatioSourceIndex ScenarioSourceIndex;

		/// <summary>
		/// Colours by plot layer, tile type and ambience value; a value past the end shows white.
		/// </summary>
		public Color[] PlotLayerColors = new Color[0];
		public Color[] PlotTileTypeColors = new Color[0];
		public Color[] PlotAudioAmbienceColors = new Color[0];

		public Color PlotUIItemMaterialColor = Color.white;

		public void UpdateMaterialColours()
		{
		}

		public void DestroyMaterials()
		{
		}

		public List<MenuOption> GetMenuOptionsForPlotTilesLayers() => MenuOptionsFor<EPlotLayer>();

		public List<MenuOption> GetMenuOptionsForCurrentBrushTileTypes() => MenuOptionsFor<EPlotTileType>();

		public List<MenuOption> GetMenuOptionsForCurrentAudioAmbience() => new List<MenuOption>(AudioAmbienceConfigs);

		public Color GetColorForPlotLayer(EPlotLayer plotLayer) => ColorAt(PlotLayerColors, Convert.ToInt32(plotLayer));

		public Color GetColorForPlotTileType(EPlotTileType plotTileType) => ColorAt(PlotTileTypeColors, Convert.ToInt32(plotTileType));

		public Color GetColorForPlotAudioAmbience(byte audioAmbience) => ColorAt(PlotAudioAmbienceColors, audioAmbience);

		public Color GetPlotUIItemMaterialColor(PlotUIItem plotUIItem) => PlotUIItemMaterialColor;

		private static Color ColorAt(Color[] colors, int index) => colors != null && index >= 0 && index < colors.Length ? colors[index] : Color.white;

		private static List<MenuOption> MenuOptionsFor<T>() where T : Enum
		{
			List<MenuOption> options = new List<MenuOption>();
			foreach (object value in Enum.GetValues(typeof(T)))
				options.Add(new MenuOption { Value = Convert.ToByte(value) });
			return options;
		}
	}
}
