using BELLENO.Core;
using BELLENO.Core.Localisation;

namespace BELLENO
{
	/// <summary>
	/// Adds identity, a localised name, a content folder and store settings to the shared asset
	/// references.
	/// </summary>
	public class DLCConfig : AdditionalAssetConfigBase, IDLCConfig
	{
		public DLCName DLCName;

		public LocalisedString Name;
		
		public string ContainingFolder;
		public SteamDLCConfig Steam;
		public XboxDLCConfig Xbox;
		public PlaystationDLCConfig Playstation;
		public SwitchDLCConfig Switch;

		/// <summary>
		/// The add-on's id in the platform's store, its title and its publisher's name, as shown
		/// on the level select.
		/// </summary>
		public string DLCId;
		public string Title;
		public string PublisherName;

		public string DisplayName { get; }

		/// <summary>
		/// Explicit interface members expose the public fields as they stand, so the interface and
		/// the fields always agree.
		/// </summary>
		DLCName IDLCConfig.DLCName => DLCName;

		string IDLCConfig.ContainingFolder => ContainingFolder;

		string IDLCConfig.DLCId => DLCId;

		SteamDLCConfig IDLCConfig.Steam => Steam;

		XboxDLCConfig IDLCConfig.Xbox => Xbox;

		PlaystationDLCConfig IDLCConfig.Playstation => Playstation;

		SwitchDLCConfig IDLCConfig.Switch => Switch;

		public ProductStorePage ProductStorePageOpenPlatformPrefab;

		ProductStorePage IDLCConfig.ProductStorePageOpenPlatformPrefab => ProductStorePageOpenPlatformPrefab;
	}
}
