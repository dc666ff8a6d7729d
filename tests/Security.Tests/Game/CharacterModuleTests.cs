/*
 * Builds a module with one geometry collection holding one skin-mode geometry, which lists two
 * equally weighted materials. It generates parts for seeds 0 to 19 and expects both materials to
 * appear, so the pick depends on the seed rather than staying fixed.
 */
using System.Collections.Generic;
using JALTETOR;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// A character's parts made without a material override take one of the geometry's materials.
	/// </summary>
	public class CharacterModuleTests
	{
		[Fact]
		public void PartsWithoutAnOverridePickFromTheGeometrysMaterials()
		{
			var materials = new List<CharacterModule.MaterialOption>
			{
				new CharacterModule.MaterialOption { Weight = 1f, Material = new AssetReferenceT<Material>("a") },
				new CharacterModule.MaterialOption { Weight = 1f, Material = new AssetReferenceT<Material>("b") },
			};
			// Skin mode with no material override, so the material must come from MaterialList.
			var geometry = new CharacterModule.Geometry { MaterialMode = CharacterModule.MaterialMode.Skin, MaterialList = materials };
			var module = ScriptableObject.CreateInstance<CharacterModule>();
			module.Meshes = new List<CharacterModule.GeometryCollection> { new CharacterModule.GeometryCollection { Weight = 1f, Tag = 1, GeometryList = new List<CharacterModule.Geometry> { geometry } } };
			// With no child modules, each generation yields exactly the one part that
			// Assert.Single requires.
			module.ChildModuleSelections = new List<CharacterModule.ChildModuleSelection>();

			var picked = new HashSet<AssetReferenceT<Material>>();
			for (int seed = 0; seed < 20; seed++)
			{
				var appearance = new CharacterModule.AppearanceData { Categories = CharacterModule.Category.Male, RandomSeed = seed };
				picked.Add(Assert.Single(module.GenerateCharacterParts(appearance, null))._Material);
			}
			// Both material keys, "a" and "b", must appear among the twenty results.
			Assert.Equal(2, picked.Count);
		}
	}
}
