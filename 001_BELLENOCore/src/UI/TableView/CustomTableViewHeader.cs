/*
 * Declares a header component holding a public UIButton, a serialized Image panel and a public
 * float width.
 */
using Il2CppDummyDll;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;
namespace BELLENO.Core.UI.TableView
{
	public class CustomTableViewHeader : MonoBehaviour
	{
		public UIButton Button;

		[SerializeField]
		private Image _panel;

		public float Width;

		public void SetTint(float tint, Color color)
		{
		}
	}
}
