/*
 * Base for hub sub-menus: subclasses supply Setup, Activate and Deactivate, while Show and Hide
 * just toggle the GameObject's active state.
 */
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
	public abstract class CareerSubMenu : MonoBehaviour
	{
		protected bool _isActive;

		public abstract void Setup();

		public abstract void Activate();

		public abstract void Deactivate();

		public void Show()
		{
			gameObject.SetActive(true);
		}

		public void Hide()
		{
			gameObject.SetActive(false);
		}

		public virtual void UpdateInput(ref UINavigationFocus currentFocus)
		{
		}
	}
}
