using System.Collections.Generic;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class GameItemVariationDatabase : DefinitionDatabase<GameItemVariationDefinition>
	{
		/// <summary>
		/// The variations that override items, in the order they sort in.
		/// </summary>
		public List<GameItemVariationSpec> GameItemVariationSpecs = new List<GameItemVariationSpec>();

		/// <summary>
		/// Returns false with variations left null, so callers must check the result before reading
		/// the out value.
		/// </summary>
		public bool TryFindRandomVariations(GameItemDefinition itemDef, out Dictionary<long, List<GameItemVariationDefinition>> variations)
		{
			variations = null;
			return default(bool);
		}

		public bool TryFindCustomizationVariations(GameItemDefinition itemDef, out List<GameItemVariationDefinition> variations)
		{
			variations = null;
			return default(bool);
		}

		public List<GameItemVariationDefinition> FindSeasonVariations(GameItemDefinition definition, bool replacement, int activeSeason)
		{
			return default(List<GameItemVariationDefinition>);
		}

		/// <summary>
		/// Overload keyed by raw item ID, for callers that hold no definition.
		/// </summary>
		public List<GameItemVariationDefinition> FindSeasonVariations(long id, bool replacement, int seasonID)
		{
			return default(List<GameItemVariationDefinition>);
		}

		public List<GameItemVariationDefinition> FindSeasonCustomizationVariations(GameItemDefinition definition, int activeSeason)
		{
			return default(List<GameItemVariationDefinition>);
		}

		public List<GameItemVariationDefinition> FindSeasonCustomizationVariations(long id, int seasonID)
		{
			return default(List<GameItemVariationDefinition>);
		}

		private static readonly Dictionary<long, GameItemVariationDatabase> _byModID = new Dictionary<long, GameItemVariationDatabase>();

		/// <summary>
		/// Sets the variation database used for the items of a mod (0: the base game's).
		/// </summary>
		public static void Register(long modData, GameItemVariationDatabase database) => _byModID[modData] = database;

		/// <summary>
		/// The variation database for the items of a mod, or null if none was registered.
		/// </summary>
		public static GameItemVariationDatabase Get(long modData) => _byModID.TryGetValue(modData, out GameItemVariationDatabase database) ? database : null;

		/// <summary>
		/// The number of model variations the database holds.
		/// </summary>
		public int GetModelsCount() => Count;

		/// <summary>
		/// The optional model objects spawned for the item's variations, in model order.
		/// </summary>
		public List<GameObject> GetOptionalModels(GameItemInstance item)
		{
			return new List<GameObject>();
		}

		protected override void GenerateDictionary()
		{
		}

		private static void SortList(List<GameItemVariationDefinition> list)
		{
		}

		private void AddVariant(GameItemVariationDefinition definition)
		{
		}

		private void RemoveVariant(GameItemVariationDefinition definition)
		{
		}

		/// <summary>
		/// Merges entries from another database; Remove takes the same argument type to undo it.
		/// </summary>
		public override void Add(IDefinitionDatabase<GameItemVariationDefinition> additionalDatabase)
		{
		}

		public override void Remove(IDefinitionDatabase<GameItemVariationDefinition> additionalDatabase)
		{
		}

		protected override void Reset()
		{
		}

		/// <summary>
		/// Keyed first by item definition ID; the inner dictionary has the same shape as the out
		/// value of TryFindRandomVariations.
		/// </summary>
		private Dictionary<long, Dictionary<long, List<GameItemVariationDefinition>>> _randomByGameItemDefitionID;

		/// <summary>
		/// Lists of season variations, keyed by item definition ID.
		/// </summary>
		private Dictionary<long, List<GameItemVariationDefinition>> _eventByGameItemDefitionID;

		/// <summary>
		/// Lists of customisation variations, keyed by item definition ID.
		/// </summary>
		private Dictionary<long, List<GameItemVariationDefinition>> _customizationByGameItemDefitionID;
	}
}
