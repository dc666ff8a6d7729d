/*
 * A selectable colour swatch that remembers its colour and its index in the picker.
 */
using System;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class ColourPickerPeg : MonoBehaviour
	{
		[SerializeField]
		private Image _pegImage;

		[SerializeField]
		private UIButton _button;

		private Color _color;

		private int _pegIndex;

		public UIButton Button
		{
			get
			{
				return null;
			}
		}

		public Color Colour
		{
			get
			{
				return default(Color);
			}
		}

		public int Index
		{
			get
			{
				int pegIndex = this._pegIndex;
				return pegIndex;
			}
		}

		/// <summary>
		/// The image is tinted only when it is assigned, but the colour and index are stored either
		/// way.
		/// </summary>
		public void Setup(Color color, int pegIndex)
		{
			this._color = color;
			if (this._pegImage != null)
			{
				this._pegImage.color = this._color;
			}
			this._pegIndex = pegIndex;
		}
	}
}
