/*
 * A refreshable widget showing a room's accommodation rating on a bar, with localised text for a
 * rating and for not applicable; Get accepts a callback of the same type as the _func field.
 */
using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR {
	public class WidgetAccommodationRating : WidgetUpdate {
		[SerializeField]
		private WidgetBar _barRating;

		[SerializeField]
		private LocalisedString _locAccommodationRating;

		[SerializeField]
		private LocalisedString _locAccommodationRatingNA;

		private Action<WidgetAccommodationRating> _func;

		public void Set(RoomInstance room) {
		}

		public void Get(Action<WidgetAccommodationRating> func) {
		}

		public override void Refresh() {
		}

		public override void Destroy() {
		}
	}
}
