using System;
using BELLENO.Core.UI;
using UnityEngine.EventSystems;

namespace JALTETOR {
	/// <summary>
	/// Base for navigable elements that also take pointer down/up events. Subclasses must supply
	/// Destroy.
	/// </summary>
	public abstract class Widget : UINavigationFocus, IPointerDownHandler, IEventSystemHandler, IPointerUpHandler {
		/// <summary>
		/// This is a public field, not an event, so any holder can overwrite or clear every
		/// subscriber.
		/// </summary>
		public Action OnLayoutChanged;

		public virtual UINavigationFocus MainFocus {
			get {
				return null;
			}
		}

		/// <summary> Where navigation lands on this widget: its main focus, else the widget itself. </summary>
		public UINavigationFocus NavigationFocus => MainFocus != null ? MainFocus : this;

		protected override void OnDestroy() {
		}

		public virtual void Destroy() {
		}

		public virtual void Init() {
		}

		public virtual void OnPointerUp(PointerEventData eventData) {
		}

		public virtual void OnPointerDown(PointerEventData eventData) {
		}

		/// <summary> Sets the element's preferred height, so the layout gives it that much room. </summary>
		public static void ResizeLayoutElement(UnityEngine.UI.LayoutElement layoutElement, float height) {
			if (layoutElement != null) {
				layoutElement.preferredHeight = height;
			}
		}
	}
}
