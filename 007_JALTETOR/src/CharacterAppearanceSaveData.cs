/*
 * Saved appearance of a character: the root module asset ID, the module categories, the skin, eye
 * and hair colour enums, a random seed, an appearance-mod asset ID with its reserve list of IDs,
 * BaseAppearanceModeAssetID and a material override ID.
 */
namespace JALTETOR
{
	using System.Collections.Generic;

	public struct CharacterAppearanceSaveData
	{
            public int                        RootModuleAssetID;
            public CharacterModule.Category   Categories;
            public CharacterAppearance.SkinTone  SkinTone;
            public CharacterAppearance.EyeColor  EyeColor;
            public CharacterAppearance.HairColor HairColor;
            public int                        RandomSeed;
            public int                        AppearanceModAssetID;
            public List<int>                  AppearanceModReserveList;
            public int                        BaseAppearanceModeAssetID;
            public int                        MaterialOverrideID;
	}
}
