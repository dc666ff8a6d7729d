/*
 * Declares the base row cell component, one per GameObject, with a serialized Image panel and
 * UIButton, a reference to its row and header, and a Tint whose getter is private.
 */
using Il2CppDummyDll;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;
namespace BELLENO.Core.UI.TableView
{
	[DisallowMultipleComponent]
	public class CustomTableViewRowElement : MonoBehaviour
	{
		[SerializeField]
		private Image _panel;

		[SerializeField]
		private UIButton _button;

		private CustomTableViewRow _row;

		public RectTransform RectTransform { get; private set; }

		public float Width
		{
			get
			{
				return default(float);
			}
		}

		public float Tint { private get; set; }

		public CustomTableViewHeader Header { get; private set; }

		public void Setup(CustomTableViewRow row, CustomTableViewHeader header)
		{
		}

		private void Update()
		{
		}

		public virtual void OnUpdate()
		{
		}

		/// <summary>
		/// Virtual so that subclasses can supply their own ordering of two cells, as the text
		/// element does.
		/// </summary>
		public virtual int Compare(CustomTableViewRowElement other)
		{
			return default(int);
		}
	}
}
