/*
 * Colours an icon bar by temperature before the base bar's SetWithTooltip draws the value, icon
 * and tooltip. Readings below zero pick the cold gradient, and readings of zero or above pick the
 * hot one.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR {
	public class WidgetThermalComfortBar : WidgetBarWithIcon {

		#region Fields
		[SerializeField]
		private Gradient _gradientHot, _gradientCold;

		#endregion

		#region Methods
		/// <summary>
		/// Builds the localisation key from the given name, so "HEAT" looks up
		/// "UI/TOOLTIP/HEAT_TEXT".
		/// </summary>
		public void SetWithTooltip(float value, float temperaure, Sprite icon, string tooltip) => SetWithTooltip(value, temperaure, icon, BELLENOLocalisation.Get("UI/TOOLTIP/" + tooltip + "_TEXT"));

		public void SetWithTooltip(float value, float temperature, Sprite icon, LocalisedString tooltip) {
			if(temperature < 0f) SetGradient(_gradientCold);
			else SetGradient(_gradientHot);
			SetWithTooltip(value, icon, tooltip);
		}

		public void SetWithTooltip(float value, float temperature, LocalisedString tooltip) {
			if(temperature < 0f) SetGradient(_gradientCold);
			else SetGradient(_gradientHot);
			SetWithTooltip(value, null, tooltip);
		}

		#endregion
	}
}
