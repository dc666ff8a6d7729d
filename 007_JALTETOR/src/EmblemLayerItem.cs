/*
 * Scroll view row for one emblem layer item, wired in the inspector to a button, applied and
 * selected indicators, up to three layered images and a serialized colour; it holds an
 * EmblemLayerItemData as its bound data.
 */
using BELLENO.Core.UI;
using BELLENO.Core.UI.ScrollView;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class EmblemLayerItem : ScrollViewItem
	{
		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private Image _appliedIcon;

		[SerializeField]
		private Image _selectedHighlight;

		[SerializeField]
		private Image _primaryImage;

		[SerializeField]
		private Image _secondaryImage;

		[SerializeField]
		private Image _tertiaryImage;

		[SerializeField]
		private Color _noEmblemLayerImageColour;

		private EmblemLayerItemData _data;

		public EmblemLayerItemData Data
		{
			get
			{
				return null;
			}
		}

		public UIButton Button
		{
			get
			{
				return null;
			}
		}

		public override UINavigationFocus NavigationFocus
		{
			get
			{
				return null;
			}
		}

		public override void Refresh(ScrollViewItem.IData dataIn)
		{
		}
	}
}
