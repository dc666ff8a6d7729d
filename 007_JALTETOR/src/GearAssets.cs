using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The gear definitions loaded for the game, found by name.
	/// </summary>
	public class GearAssets
	{
		public static GearAssets Interactive { get; set; } = new GearAssets();

		public readonly List<QualificationDefinition> Definitions = new List<QualificationDefinition>();

		/// <summary> The definition with the asset name, or null. </summary>
		public QualificationDefinition GetDefinition(string name) => Definitions.Find(d => d != null && d.name == name);
	}
}
