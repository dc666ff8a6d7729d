/*
 * Rendering settings for water, highlights, cell visualisation, character god rays, blob shadows,
 * and floor area and plot selection visuals. Materials, textures and the god ray prefab are held
 * as Addressables references, so they are loaded through the asset system rather than linked
 * directly.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class RenderingConfig : ScriptableObjectWithID
{
	// Fields
	public WaterConfig WaterConfig; // 0x20
	public AssetReferenceT<Material> HighlighterMaterial; // 0x28
	public float HighlightHoldLength; // 0x30
	public float HighlightFadeInSpeed; // 0x34
	public float HighlightFadeOutSpeed; // 0x38
	public float PlotHighlightRollOverTime; // 0x3C
	public AssetReferenceT<Material> CellVisualisationMaterial; // 0x40
	public float CellVisualisationFadeInSpeed; // 0x48
	public float CellVisualisationFadeOutSpeed; // 0x4C
	/// <summary>
	/// Switch for the god ray feature; the GodRay values below tune its fade and darkness.
	/// </summary>
	public bool ActivateCharacterGodRayFeature; // 0x50
	public float GodRayFadeTime; // 0x54
	public float GodRayFrameThreshold; // 0x58
	public float GodRayTargetDarknessStrength; // 0x5C
	public AssetReferenceT<GameObject> GodRayUnderlayHighlightPrefab; // 0x60
	public AssetReferenceT<Material> BlobShadowMaterial; // 0x68
	public float BlobShadowScale; // 0x70
	public float BlobShadowHeightOffset; // 0x74
	/// <summary>
	/// How many blob shadow objects the pool holds.
	/// </summary>
	public int BlobShadowPoolSize; // 0x78
	public float FloorAreaSelectionScrollSpeed; // 0x7C
	public Color FloorAreaSelectionColor; // 0x80
	public AssetReferenceT<Texture> FloorAreaOutlineTexture; // 0x90
	/// <summary>
	/// Unity evaluates this curve at a time to give the floor area alpha.
	/// </summary>
	public AnimationCurve FloorAreaAlphaAnimation; // 0x98
	public AssetReferenceT<Material> PlotHighlightMaterial; // 0xA0
	public AssetReferenceT<Material> PlotBorderMaterial; // 0xA8
	public AssetReferenceT<Texture> PlotOutlineTexture; // 0xB0
	/// <summary>
	/// Radius of the highlight drawn on plot borders.
	/// </summary>
	public float PlotBorderHighlightRadius; // 0xB8
	public Color PlotBorderHighlightColor; // 0xBC
}
