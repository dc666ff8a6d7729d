/*
 * Describes one emblem layer item asset: its images, held both as direct sprites and as
 * addressable references, the layer it belongs to, and a localised name. As an IUnlockable it
 * reports its unlock type as EmblemLayerItem.
 */
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
	public class EmblemLayerItemDefinition : ScriptableObjectWithID, IUnlockable, IObjectWithID
	{
		/// <summary>
		/// Static, so one array is shared by every definition instead of being stored in each
		/// asset.
		/// </summary>
		public static readonly EmblemLayer[] EmblemLayerValues;

		public static readonly int[] EmblemLayerValuesAsInts;

		[SerializeField]
		public Sprite _primaryImage;

		[SerializeField]
		public Sprite _secondaryImage;

		[SerializeField]
		public Sprite _tertiaryImage;

		/// <summary>
		/// These reference the sprites through Addressables so they can be loaded on demand, unlike
		/// the direct Sprite fields above, which are hard references.
		/// </summary>
		[SerializeField]
		public AssetReferenceSprite _primaryImageReference;

		[SerializeField]
		public AssetReferenceSprite _secondaryImageReference;

		[SerializeField]
		public AssetReferenceSprite _tertiaryImageReference;

		[SerializeField]
		private EmblemLayer _emblemLayer;

		[SerializeField]
		private LocalisedString _name;

		public AssetReferenceSprite PrimaryImage
		{
			get
			{
				return null;
			}
		}

		public AssetReferenceSprite SecondaryImage
		{
			get
			{
				return null;
			}
		}

		public AssetReferenceSprite TertiaryImage
		{
			get
			{
				return null;
			}
		}

		public EmblemLayer EmblemLayer
		{
			get
			{
				EmblemLayer emblemLayer = this._emblemLayer;
				return emblemLayer;
			}
		}

		public LocalisedString Name
		{
			get
			{
				return this._name;
			}
		}

		/// <summary>
		/// Emblem layers always unlock as emblem layer items.
		/// </summary>
		public IUnlockable.EType GetUnlockType()
		{
			return IUnlockable.EType.EmblemLayerItem;
		}

		static EmblemLayerItemDefinition()
		{
		}
	}
}
