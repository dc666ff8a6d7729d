/*
 * Swaps the materials on an item's mesh and skinned-mesh renderers between their original set and
 * generated alternatives (override, wall override, transparent, blueprint, fade-near), and tints
 * them through a shared property block for the data visualisation. Each public setter copies the
 * current VisualState, changes one field and passes the copy to ApplyVisualState. ApplyVisualState
 * resolves conflicting flags, returns early when nothing changed, builds the renderer cache and
 * per-renderer material arrays on demand, then picks one mode per renderer. Materials created here
 * are tracked in _createdMats and destroyed in Awake and OnDestroy. InitStaticCaches must run
 * before any instance uses the shared property IDs, property block or scratch lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using BELLENO.Core.Logging;
using BELLENO.Core.Rendering;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Rendering;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

/// <summary>
/// Runs Awake ahead of components at the default order of 0.
/// </summary>
[DefaultExecutionOrder(-1)]
public class GameItemVisual : MonoBehaviour, IValidateData, IFadeNearVisual
{
	/// <summary>
	/// The material set a renderer currently shows; SetRendererMaterialMode compares against it to
	/// skip reassigning the same mode.
	/// </summary>
	private enum MaterialMode
	{
		Original,
		Override,
		OverrideWall,
		Transparent,
		Blueprint,
		FadeNear
	}

	/// <summary>
	/// Arguments of the last SetVisualisationDataValue call; ResetVisualisationData treats
	/// ValueOverride, MinValue and MaxValue all being zero as having nothing to reset.
	/// </summary>
	private struct ItemVisualisationInstanceParams
	{
		public bool Relevance;

		public float ValueOverride;

		public float MinValue;

		public float MaxValue;
	}

	/// <summary>
	/// The requested look. ApplyVisualState compares every field with the stored copy, and the
	/// renderer list and materials by reference, so passing the same list again after editing its
	/// contents counts as no change.
	/// </summary>
	private struct VisualState
	{
		public bool SellableTransparency;

		public bool ValidityTransparency;

		public bool SellableIcon;

		public bool Blueprint;

		public Material WallOverrideMaterial;

		public List<Renderer> WallOverrideRenderers;

		public Material OverrideMaterial;

		public float FadeNearAlpha;
	}

	/// <summary>
	/// Per-renderer cache. OriginalMaterials is captured once from sharedMaterials; the other
	/// arrays are created on first need with the same length as OriginalMaterials.
	/// </summary>
	private struct RendererItem
	{
		public bool IsMeshOrSkinnedMesh;

		public Renderer Renderer;

		public MaterialMode MaterialMode;

		public Material[] OriginalMaterials;

		public Material[] OverrideMaterials;

		public Material[] TransparentMaterials;

		public Material[] BlueprintMaterials;

		public Material[] FadeNearMaterials;

		public Material[] VisualisationMaterials;
	}

	private const string BELLENO_LIT_SHADER = "PelteNia/Lit";

	private const string BELLENO_LANDSCAPE_LIT_SHADER = "PelteNia/Landscape Lit";

	private const string BELLENO_TRANSPARENT_SHADER = "PelteNia/Transparent";

	/// <summary>
	/// Shared by all instances; CheckVisualisationMaterials rewrites all four of its properties
	/// before each use.
	/// </summary>
	private static MaterialPropertyBlock _materialPropertyBlock;

	private static int _colorPropertyID;

	private static int _mainTexPropertyID;

	private static int _metallicStrengthPropertyID;

	private static int _smoothnessStrengthPropertyID;

	/// <summary>
	/// Scratch lists shared by all instances and refilled on each use, so their contents are only
	/// valid inside the method that filled them.
	/// </summary>
	private static List<Renderer> _childRenderersScratchBuffer;

	private static List<Renderer> _renderersToAddScratchBuffer;

	private static List<GameItemVisual> _gameItemVisualScratchBuffer;

	/// <summary>
	/// Shaders looked up by name on first need and kept for all instances.
	/// </summary>
	private static Shader _bellenoLitShader;

	private static Shader _bellenoLandscapeLit;

	private static Shader _bellenoNoDrawShader;

	/// <summary>
	/// Serialized; GetBaseCollider fills it from the children when it is unset, and
	/// ApplyNewCustomisationVariant can replace it.
	/// </summary>
	[SerializeField]
	private Collider Collider;

	[SerializeField]
	private ItemLegacyAnimationComponent _legacyAnimation;

	public GameItemInstance Item;

	/// <summary>
	/// Taken from a pool in Awake only when a base collider exists; every bounds method does
	/// nothing while it is absent.
	/// </summary>
	private GameItemEditVisual _boundsVisual;

	/// <summary>
	/// Null until CheckItemRenderersCache runs, and never rebuilt after that.
	/// </summary>
	private RendererItem[] _rendererItems;

	/// <summary>
	/// Every material instantiated here, destroyed together by DestroyMaterials.
	/// </summary>
	private List<Material> _createdMats = new List<Material>();

	private AsyncOperationHandle<Material> _blueprintMaterialHandle;

	private VisualState _visualState;

	/// <summary>
	/// Whether any effect other than the plain originals was requested on the last applied state;
	/// ResetVisualisationData reads it to choose its path.
	/// </summary>
	private bool _visualActive;

	private ItemVisualisationInstanceParams _lastVisualisationInstanceParams;

	/// <summary>
	/// Set by SetVisualisationDataValue and cleared by ResetVisualisationData; while set, the plain
	/// branch of ApplyVisualState leaves the renderer's mode alone and only refreshes the property
	/// block.
	/// </summary>
	private bool _hasOverridenVisualisationMaterials;

	public bool SellableTransparency => _visualState.SellableTransparency;

	public bool ValidityTransparency => _visualState.ValidityTransparency;

	public bool SellableIcon => _visualState.SellableIcon;

	public bool Blueprint => _visualState.Blueprint;

	public Material OverrideMaterial => _visualState.OverrideMaterial;

	public float FadeNearAlpha => _visualState.FadeNearAlpha;

	public ItemLegacyAnimationComponent Anim => _legacyAnimation;

	public GameItemEditVisual BoundsVisual => _boundsVisual;

	public bool IsSellableVisualActive => _visualState.SellableIcon;

	public GameObject GameObject { get; private set; }

	public Transform Transform { get; private set; }

	public float MovingOffsetY { get; set; }

	public string ValidationText { get; set; }

	public LogLevel ValidationLevel { get; set; }

	/// <summary>
	/// Recreates the shared property block and scratch lists, so calling it again discards their
	/// previous contents for every instance.
	/// </summary>
	public static void InitStaticCaches()
	{
		_colorPropertyID = Shader.PropertyToID("_Color");
		_mainTexPropertyID = Shader.PropertyToID("_MainTex");
		_metallicStrengthPropertyID = Shader.PropertyToID("_MetallicStrength");
		_smoothnessStrengthPropertyID = Shader.PropertyToID("_SmoothnessStrength");
		_materialPropertyBlock = new MaterialPropertyBlock();
		_childRenderersScratchBuffer = new List<Renderer>();
		_renderersToAddScratchBuffer = new List<Renderer>();
		_gameItemVisualScratchBuffer = new List<GameItemVisual>();
	}

	/// <summary>
	/// GameObject and Transform are cached first because later code reads them; DestroyMaterials
	/// then finishes any pending blueprint load and drops materials already created.
	/// </summary>
	private void Awake()
	{
		GameObject = base.gameObject;
		Transform = base.transform;
		DestroyMaterials();
		Collider baseCollider = GetBaseCollider();
		if ((bool)baseCollider)
		{
			_boundsVisual = ComponentInstancePool<GameItemEditVisual>.Instantiate(GameObject.layer, null, false);
			Vector3 localPosition = baseCollider.transform.localPosition;
			Quaternion localRotation = baseCollider.transform.localRotation;
			// The bounds visual sits 0.03 above the base collider's origin; parenting with
			// worldPositionStays false makes this a local offset, and it starts hidden.
			Vector3 position = new Vector3(0f, 0.03f, 0f);
			Transform transform = _boundsVisual.transform;
			transform.SetParent(baseCollider.transform, worldPositionStays: false);
			transform.localPosition = position;
			transform.localRotation = Quaternion.identity;
			_boundsVisual.gameObject.SetActive(value: false);
		}
		Item = GetComponent<GameItemInstance>();
		// An existing handle is released before a new load replaces it.
		if (_blueprintMaterialHandle.IsValid())
		{
			Addressables.Release(_blueprintMaterialHandle);
		}
		// If a blueprint is needed before this load finishes, CheckRendererBlueprintMaterials
		// blocks on WaitForCompletion.
		_blueprintMaterialHandle = Addressables.LoadAssetAsync<Material>("assets/asset/mat/shared/looks/material/mat_blueprint_instantiate_smoothness_variation.mat");
		_blueprintMaterialHandle.Completed += op => ReapplyVisualState();
		ReapplyVisualState();
	}

	private void OnDestroy()
	{
		if (_blueprintMaterialHandle.IsValid())
		{
			Addressables.Release(_blueprintMaterialHandle);
		}
		DestroyMaterials();
	}

	/// <summary>
	/// GetComponentInChildren also checks this object. A found collider is cached, and a null
	/// result is searched again on the next call.
	/// </summary>
	public Collider GetBaseCollider()
	{
		if (Collider == null)
		{
			Collider = GetComponentInChildren<Collider>();
		}
		return Collider;
	}

	/// <summary>
	/// Unlike GetBaseCollider, this never searches the children and returns null whenever no
	/// GameItemInstance is on this object.
	/// </summary>
	public Collider GetCollider()
	{
		Item = GetComponent<GameItemInstance>();
		if ((bool)Item)
		{
			return Collider;
		}
		return null;
	}

	/// <summary>
	/// The visual is activated before it is built.
	/// </summary>
	public void ShowBoundsVisual(GameItemInstance roomItem, bool valid, bool thinking, Vector3 offset)
	{
		if ((bool)_boundsVisual)
		{
			_boundsVisual.gameObject.SetActive(value: true);
			_boundsVisual.BuildBoundsVisual(roomItem, valid, thinking, offset);
		}
	}

	/// <summary>
	/// Refreshes the visual without activating it, so a hidden visual stays hidden.
	/// </summary>
	public void UpdateBoundsVisual(GameItemInstance roomItem, bool valid, bool thinking, Vector3 offset)
	{
		if ((bool)_boundsVisual)
		{
			_boundsVisual.CheckBoundsVisuals(roomItem, valid, thinking, offset);
		}
	}

	public void HideBoundsVisual()
	{
		if ((bool)_boundsVisual)
		{
			_boundsVisual.gameObject.SetActive(value: false);
		}
	}

	/// <summary>
	/// Rebuilds from the item's own validity, thinking flag and offset.
	/// </summary>
	public void RebuildBoundsVisual()
	{
		if ((bool)_boundsVisual && (bool)Item)
		{
			_boundsVisual.BuildBoundsVisual(Item, Item.IsValid, Item.HasThinking, Item.Offset);
		}
	}

	/// <summary>
	/// Uses the same 0.03 upward offset as Awake.
	/// </summary>
	public void ReParentBoundsVisual(GameObject newParent)
	{
		if ((bool)_boundsVisual && (bool)newParent)
		{
			Transform transform = _boundsVisual.transform;
			transform.SetParent(newParent.transform, worldPositionStays: false);
			transform.localPosition = Vector3.up * 0.03f;
			transform.localRotation = Quaternion.identity;
		}
	}

	/// <summary>
	/// Each setter copies the current state, changes only its own fields and lets ApplyVisualState
	/// resolve conflicts, so a flag set here can be cleared by a higher-priority one.
	/// </summary>
	public void SetValidityTransparent(bool transparent)
	{
		VisualState visualState = _visualState;
		visualState.ValidityTransparency = transparent;
		ApplyVisualState(visualState);
	}

	public void SetSellableAppearance(bool sellableTransparency, bool sellableIcon)
	{
		VisualState visualState = _visualState;
		visualState.SellableTransparency = sellableTransparency;
		visualState.SellableIcon = sellableIcon;
		ApplyVisualState(visualState);
	}

	public void SetOverrideMaterial(Material overrideMaterial)
	{
		VisualState visualState = _visualState;
		visualState.OverrideMaterial = overrideMaterial;
		ApplyVisualState(visualState);
	}

	public void SetWallOverrideRendererAndMaterial(List<Renderer> renderers, Material overrideMaterial)
	{
		VisualState visualState = _visualState;
		visualState.WallOverrideMaterial = overrideMaterial;
		visualState.WallOverrideRenderers = renderers;
		ApplyVisualState(visualState);
	}

	/// <summary>
	/// Ignored while a transparency flag, the sellable icon or an override is set, because
	/// ApplyVisualState clears Blueprint in those cases.
	/// </summary>
	public void SetUseBlueprintMaterials(bool blueprint)
	{
		VisualState visualState = _visualState;
		visualState.Blueprint = blueprint;
		ApplyVisualState(visualState);
	}

	/// <summary>
	/// Forced to 0 while any override is set.
	/// </summary>
	public void SetFadeNearAlpha(float alpha)
	{
		VisualState visualState = _visualState;
		visualState.FadeNearAlpha = alpha;
		ApplyVisualState(visualState);
	}

	private void ReapplyVisualState()
	{
		ApplyVisualState(_visualState);
	}

	/// <summary>
	/// Two precedence rules run in order. Transparency or the sellable icon clears blueprint and
	/// both overrides; then any override clears transparency, blueprint and fade. Example:
	/// SetOverrideMaterial(m) while ValidityTransparency is true nulls m in the first rule, so the
	/// item stays transparent.
	/// </summary>
	private void ApplyVisualState(VisualState visualState)
	{
		if (visualState.SellableTransparency || visualState.ValidityTransparency || visualState.SellableIcon)
		{
			visualState.Blueprint = false;
			visualState.OverrideMaterial = null;
			visualState.WallOverrideRenderers = null;
			visualState.WallOverrideMaterial = null;
		}
		if (visualState.OverrideMaterial != null || (visualState.WallOverrideRenderers != null && visualState.WallOverrideRenderers.Count > 0))
		{
			visualState.SellableTransparency = false;
			visualState.ValidityTransparency = false;
			visualState.Blueprint = false;
			visualState.FadeNearAlpha = 0f;
		}
		// Unchanged state does no renderer work.
		if (_visualState.SellableTransparency == visualState.SellableTransparency && _visualState.ValidityTransparency == visualState.ValidityTransparency && _visualState.SellableIcon == visualState.SellableIcon && _visualState.Blueprint == visualState.Blueprint && _visualState.OverrideMaterial == visualState.OverrideMaterial && _visualState.WallOverrideRenderers == visualState.WallOverrideRenderers && _visualState.WallOverrideMaterial == visualState.WallOverrideMaterial && _visualState.FadeNearAlpha == visualState.FadeNearAlpha)
		{
			return;
		}
		// True when anything other than the plain originals is wanted, including visualisation
		// tints on an active object.
		_visualActive = visualState.SellableTransparency || visualState.ValidityTransparency || visualState.SellableIcon || (_hasOverridenVisualisationMaterials && base.gameObject.activeInHierarchy) || visualState.Blueprint || visualState.OverrideMaterial != null || (visualState.WallOverrideRenderers != null && visualState.WallOverrideRenderers.Count > 0) || visualState.FadeNearAlpha > 0f;
		_visualState = visualState;
		CheckItemRenderersCache();
		for (int i = 0; i < _rendererItems.Length; i++)
		{
			ref RendererItem rendererEntry = ref _rendererItems[i];
			// All alternate arrays are ensured before choosing. Priority: Override, then
			// OverrideWall for listed renderers, then Transparent, Blueprint, FadeNear, and
			// finally Original or visualisation.
			if (_visualActive)
			{
				CheckRendererBlueprintMaterials(ref rendererEntry);
				CheckRendererOverrideMaterials(ref rendererEntry);
				CheckRendererTransparentMaterials(ref rendererEntry);
				CheckFadeNearMaterials(ref rendererEntry);
				// The alpha is pushed to the fade-near materials on every pass, even when another
				// mode is chosen.
				SetFadeNearAlpha(ref rendererEntry, _visualState.FadeNearAlpha);
				if (visualState.OverrideMaterial != null)
				{
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.Override);
				}
				else if (visualState.WallOverrideRenderers != null && visualState.WallOverrideRenderers.Contains(rendererEntry.Renderer))
				{
					// Renderers not in the wall list fall through; because an override cleared
					// transparency, blueprint and fade, they end in the last branch.
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.OverrideWall);
				}
				else if (visualState.ValidityTransparency || visualState.SellableTransparency)
				{
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.Transparent);
				}
				else if (visualState.Blueprint)
				{
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.Blueprint);
				}
				else if (visualState.FadeNearAlpha > 0f)
				{
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.FadeNear);
				}
				else
				{
					// With visualisation overrides, the renderer keeps whatever mode it had and
					// only its property block is refreshed.
					if (!_hasOverridenVisualisationMaterials)
					{
						SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.Original);
					}
					if (base.gameObject.activeInHierarchy)
					{
						CheckVisualisationMaterials(ref rendererEntry);
					}
				}
			}
			else if (rendererEntry.MaterialMode != MaterialMode.Original)
			{
				// Nothing is requested, so originals are restored unless visualisation overrides
				// apply to an active object, in which case only the tint is refreshed.
				if (!_hasOverridenVisualisationMaterials || !base.gameObject.activeInHierarchy)
				{
					SetRendererMaterialMode(ref visualState, ref rendererEntry, MaterialMode.Original);
				}
				else
				{
					CheckVisualisationMaterials(ref rendererEntry);
				}
			}
			// Only transparent renderers stop casting shadows.
			switch (rendererEntry.MaterialMode)
			{
			case MaterialMode.Original:
				rendererEntry.Renderer.shadowCastingMode = ShadowCastingMode.On;
				break;
			case MaterialMode.Transparent:
				rendererEntry.Renderer.shadowCastingMode = ShadowCastingMode.Off;
				break;
			default:
				rendererEntry.Renderer.shadowCastingMode = ShadowCastingMode.On;
				break;
			}
		}
	}

	/// <summary>
	/// Particle, line and other renderer types return false and are left out of the cache.
	/// </summary>
	private static bool IsMeshOrSkinnedMeshRenderer(Renderer renderer)
	{
		if (!(renderer is MeshRenderer))
		{
			return renderer is SkinnedMeshRenderer;
		}
		return true;
	}

	/// <summary>
	/// Moves every child visual, and renderers on layers selected by the mask, to the config layer;
	/// clears lightmap use; and edits the shared materials. Because those materials are shared, the
	/// changes reach every renderer that uses them.
	/// </summary>
	public void SetLightingEnvironmentAndLayer(LightingEnvironmentConfig config)
	{
		// Assigned here as well as in Awake, so it is set even if this runs first.
		GameObject = base.gameObject;
		GetComponentsInChildren(includeInactive: true, _gameItemVisualScratchBuffer);
		foreach (GameItemVisual childVisual in _gameItemVisualScratchBuffer)
		{
			childVisual.GameObject.layer = config.Layer;
		}
		GetComponentsInChildren(includeInactive: true, _childRenderersScratchBuffer);
		int count = _childRenderersScratchBuffer.Count;
		for (int i = 0; i < count; i++)
		{
			Renderer reference = _childRenderersScratchBuffer[i];
			GameObject gameObject = reference.gameObject;
			// Only renderers whose current layer bit is in the mask are moved; the others keep
			// their layer.
			if (((1 << gameObject.layer) & 0x40005BE) != 0)
			{
				gameObject.layer = config.Layer;
			}
			reference.lightProbeUsage = config.LightProbeUsage;
			reference.lightmapIndex = -1;
			Material[] sharedMaterials = reference.sharedMaterials;
			foreach (Material material in sharedMaterials)
			{
				if (material == null)
				{
					continue;
				}
				string shaderName = material.shader.name;
				material.globalIlluminationFlags = MaterialGlobalIlluminationFlags.None;
				// Materials using the URP Lit shader are switched to the project's lit shader,
				// found once and cached.
				if (shaderName == "Universal Render Pipeline/Lit")
				{
					if (_bellenoLitShader == null)
					{
						_bellenoLitShader = Shader.Find("PelteNia/Lit");
					}
					material.shader = _bellenoLitShader;
				}
			}
		}
		// A child builds its cache here only if it has none yet.
		foreach (GameItemVisual childVisual in _gameItemVisualScratchBuffer)
		{
			childVisual.CheckItemRenderersCache();
		}
	}

	/// <summary>
	/// Built once, inactive children included. Example: two MeshRenderers and one
	/// ParticleSystemRenderer give two entries, each with IsMeshOrSkinnedMesh true and mode
	/// Original.
	/// </summary>
	private void CheckItemRenderersCache()
	{
		if (_rendererItems != null)
		{
			return;
		}
		GetComponentsInChildren(includeInactive: true, _childRenderersScratchBuffer);
		_childRenderersScratchBuffer.RemoveAll(r => r == null || !IsMeshOrSkinnedMeshRenderer(r));
		_rendererItems = new RendererItem[_childRenderersScratchBuffer.Count];
		int num = 0;
		foreach (Renderer item in _childRenderersScratchBuffer)
		{
			_rendererItems[num] = new RendererItem
			{
				IsMeshOrSkinnedMesh = true,
				Renderer = item,
				MaterialMode = MaterialMode.Original,
				OriginalMaterials = item.sharedMaterials
			};
			num++;
		}
	}

	/// <summary>
	/// Original and FadeNear assign stored arrays directly. Single-material modes fill the reused
	/// OverrideMaterials array with one material in every slot, so OverrideMaterials must already
	/// exist. A null material leaves the renderer untouched, but the mode is still recorded.
	/// </summary>
	private static void SetRendererMaterialMode(ref VisualState visualState, ref RendererItem rendererEntry, MaterialMode materialMode)
	{
		if (rendererEntry.MaterialMode == materialMode)
		{
			return;
		}
		Material material = null;
		switch (materialMode)
		{
		case MaterialMode.Original:
			rendererEntry.Renderer.sharedMaterials = rendererEntry.OriginalMaterials;
			break;
		case MaterialMode.Override:
			material = visualState.OverrideMaterial;
			break;
		case MaterialMode.OverrideWall:
			material = visualState.WallOverrideMaterial;
			break;
		case MaterialMode.Transparent:
			material = rendererEntry.TransparentMaterials[0];
			break;
		case MaterialMode.Blueprint:
			material = rendererEntry.BlueprintMaterials[0];
			break;
		case MaterialMode.FadeNear:
			rendererEntry.Renderer.sharedMaterials = rendererEntry.FadeNearMaterials;
			break;
		}
		if (material != null)
		{
			for (int i = 0; i < rendererEntry.OverrideMaterials.Length; i++)
			{
				rendererEntry.OverrideMaterials[i] = material;
			}
			rendererEntry.Renderer.sharedMaterials = rendererEntry.OverrideMaterials;
		}
		rendererEntry.MaterialMode = materialMode;
	}

	/// <summary>
	/// Creates one copy of the loaded template per renderer and shares it across all slots.
	/// Example: a renderer with 3 slots gets an array of 3 references to the same copy.
	/// </summary>
	private void CheckRendererBlueprintMaterials(ref RendererItem rendererEntry)
	{
		if (rendererEntry.BlueprintMaterials == null)
		{
			List<Material> list = rendererEntry.OriginalMaterials.ToList();
			Material templateMaterial = _blueprintMaterialHandle.WaitForCompletion();
			Material blueprintMaterial = UnityEngine.Object.Instantiate(templateMaterial);
			blueprintMaterial.name = templateMaterial.name + "(Instance)";
			_createdMats.Add(blueprintMaterial);
			blueprintMaterial.SetTexture(_mainTexPropertyID, templateMaterial.GetTexture(_mainTexPropertyID));
			// With several slots, keywords and stencil state come from the first non-null
			// material; with exactly one slot, from that slot.
			if (list.Count != 1)
			{
				blueprintMaterial.shaderKeywords = list.FirstNonNull().shaderKeywords;
				blueprintMaterial.SetStencilState(list.FirstNonNull());
			}
			else
			{
				blueprintMaterial.shaderKeywords = list[0].shaderKeywords;
				blueprintMaterial.SetStencilState(list[0]);
			}
			rendererEntry.BlueprintMaterials = new Material[list.Count];
			for (int i = 0; i < list.Count; i++)
			{
				rendererEntry.BlueprintMaterials[i] = blueprintMaterial;
			}
		}
	}

	/// <summary>
	/// Filled per mode by SetRendererMaterialMode.
	/// </summary>
	private void CheckRendererOverrideMaterials(ref RendererItem rendererEntry)
	{
		if (rendererEntry.OverrideMaterials == null)
		{
			rendererEntry.OverrideMaterials = new Material[rendererEntry.OriginalMaterials.Length];
		}
	}

	/// <summary>
	/// Same pattern as the blueprint copy, but a new material is built from the transparent shader
	/// found by name.
	/// </summary>
	private void CheckRendererTransparentMaterials(ref RendererItem rendererEntry)
	{
		if (rendererEntry.TransparentMaterials != null)
		{
			return;
		}
		List<Material> list = rendererEntry.OriginalMaterials.ToList();
		Material material = new Material(Shader.Find("PelteNia/Transparent"));
		material.name = material.shader.name + "(Instance)";
		_createdMats.Add(material);
		if (list.Count != 1)
		{
			material.shaderKeywords = list.FirstNonNull().shaderKeywords;
			material.SetStencilState(list.FirstNonNull());
		}
		else
		{
			material.shaderKeywords = list[0].shaderKeywords;
			material.SetStencilState(list[0]);
		}
		rendererEntry.TransparentMaterials = new Material[list.Count];
		for (int i = 0; i < list.Count; i++)
		{
			rendererEntry.TransparentMaterials[i] = material;
		}
	}

	/// <summary>
	/// Does nothing until the fade-near materials exist, and only sets materials that have the
	/// _FadeNearAlpha property.
	/// </summary>
	private void SetFadeNearAlpha(ref RendererItem rendererEntry, float alpha)
	{
		if (rendererEntry.FadeNearMaterials == null)
		{
			return;
		}
		Material[] fadeNearMaterials = rendererEntry.FadeNearMaterials;
		foreach (Material material in fadeNearMaterials)
		{
			if (material.HasFloat("_FadeNearAlpha"))
			{
				int fadeNearAlphaId = Shader.PropertyToID("_FadeNearAlpha");
				material.SetFloat(fadeNearAlphaId, alpha);
			}
		}
	}

	/// <summary>
	/// One landscape-lit material per renderer, shared across its slots. For a MeshRenderer,
	/// textures, colour, UV scales and metallic strength come from its first shared material and
	/// the fade settings are fixed; skinned renderers get only keywords and stencil state.
	/// </summary>
	private void CheckFadeNearMaterials(ref RendererItem rendererEntry)
	{
		if (rendererEntry.FadeNearMaterials != null)
		{
			return;
		}
		List<Material> list = rendererEntry.OriginalMaterials.ToList();
		if (_bellenoLandscapeLit == null)
		{
			_bellenoLandscapeLit = Shader.Find("PelteNia/Landscape Lit");
		}
		Material material = new Material(_bellenoLandscapeLit);
		material.name = _bellenoLandscapeLit.name + "(Instance)";
		material.globalIlluminationFlags = MaterialGlobalIlluminationFlags.None;
		_createdMats.Add(material);
		if (list.Count != 1)
		{
			material.shaderKeywords = list.FirstNonNull().shaderKeywords;
			material.SetStencilState(list.FirstNonNull());
		}
		else
		{
			material.shaderKeywords = list[0].shaderKeywords;
			material.SetStencilState(list[0]);
		}
		if (rendererEntry.Renderer is MeshRenderer)
		{
			MeshRenderer meshRenderer = (MeshRenderer)rendererEntry.Renderer;
			material.SetTexture("_MainTex", meshRenderer.sharedMaterial.GetTexture("_MainTex"));
			material.SetTexture("_CurvatureFeatureTex1", meshRenderer.sharedMaterial.GetTexture("_CurvatureFeatureTex1"));
			material.SetTexture("_CurvatureFeatureTex2", meshRenderer.sharedMaterial.GetTexture("_CurvatureFeatureTex2"));
			material.SetTexture("_RoughnessTex", meshRenderer.sharedMaterial.GetTexture("_RoughnessTex"));
			material.SetFloat("_UITransitionMode", 0f);
			material.SetColor("_Color", meshRenderer.sharedMaterial.GetColor("_Color"));
			material.SetFloat("_UVScaleNear", meshRenderer.sharedMaterial.GetFloat("_UVScaleNear"));
			material.SetFloat("_UVScaleMid", meshRenderer.sharedMaterial.GetFloat("_UVScaleMid"));
			material.SetFloat("_UVScaleFar", meshRenderer.sharedMaterial.GetFloat("_UVScaleFar"));
			material.SetFloat("_WindingStrength", meshRenderer.sharedMaterial.GetFloat("_WindingStrength"));
			material.SetFloat("_SmoothnessStrength", 0.05f);
			material.SetFloat("_MetallicStrength", meshRenderer.sharedMaterial.GetFloat("_MetallicStrength"));
			// Alpha starts at 0 and is driven afterwards by SetFadeNearAlpha.
			material.SetFloat("_FadeNearAlpha", 0f);
			material.SetFloat("_FadeNearWidth", 0.2f);
			material.SetFloat("_FadeNearOffset", 0.2f);
			material.SetFloat("_ApplyNearTexture", 0f);
			material.SetColor("_FadeNearColor", new Color(0.02f, 0.05f, 0.18f));
			material.SetFloat("_FadeNearMetallicStrength", 0f);
			material.SetFloat("_FadeNearSmoothnessStrength", 1f);
		}
		rendererEntry.FadeNearMaterials = new Material[list.Count];
		for (int i = 0; i < list.Count; i++)
		{
			rendererEntry.FadeNearMaterials[i] = material;
		}
	}

	/// <summary>
	/// Tints through the property block rather than new materials; VisualisationMaterials only
	/// mirrors OriginalMaterials.
	/// </summary>
	private void CheckVisualisationMaterials(ref RendererItem rendererEntry)
	{
		if (rendererEntry.VisualisationMaterials == null)
		{
			rendererEntry.VisualisationMaterials = new Material[rendererEntry.OriginalMaterials.Length];
		}
		Color color = new Color(1f, 1f, 1f, 0f);
		float smoothness = 0.5f;
		float metallic = 1f;
		// Places ValueOverride within the MinValue to MaxValue range as a 0 to 1 blend factor.
		float value = MathExtensions.Map(_lastVisualisationInstanceParams.ValueOverride, _lastVisualisationInstanceParams.MinValue, _lastVisualisationInstanceParams.MaxValue, 0f, 1f);
		if (_lastVisualisationInstanceParams.Relevance)
		{
			// Blends from transparent white toward blue for mesh renderers and cyan for skinned
			// ones. Example: value 0.5 on a mesh gives (0.5, 0.5, 1, 0.5).
			color = ((!(rendererEntry.Renderer is SkinnedMeshRenderer)) ? Color.Lerp(color, Color.blue, value) : Color.Lerp(color, Color.cyan, value));
		}
		else
		{
			// Irrelevant items get a faint white tint with no smoothness or metallic strength.
			color.a = 0.25f;
			smoothness = 0f;
			metallic = 0f;
		}
		_materialPropertyBlock.SetTexture(_mainTexPropertyID, Texture2D.blackTexture);
		_materialPropertyBlock.SetColor(_colorPropertyID, color);
		_materialPropertyBlock.SetFloat(_smoothnessStrengthPropertyID, smoothness);
		_materialPropertyBlock.SetFloat(_metallicStrengthPropertyID, metallic);
		for (int i = 0; i < rendererEntry.VisualisationMaterials.Length; i++)
		{
			rendererEntry.VisualisationMaterials[i] = rendererEntry.OriginalMaterials[i];
		}
		rendererEntry.Renderer.SetPropertyBlock(_materialPropertyBlock, -1);
	}

	/// <summary>
	/// Any pending blueprint load is completed before every created material is destroyed and the
	/// list is emptied.
	/// </summary>
	private void DestroyMaterials()
	{
		if (_blueprintMaterialHandle.IsValid())
		{
			_blueprintMaterialHandle.WaitForCompletion();
		}
		_createdMats.DestroyAndClear();
	}

	/// <summary>
	/// Parameters and the override flag are stored even while inactive; the tint is applied only
	/// when the object is active in the hierarchy.
	/// </summary>
	public void SetVisualisationDataValue(float value, float min, float max, bool relevance = true)
	{
		_lastVisualisationInstanceParams.Relevance = relevance;
		_lastVisualisationInstanceParams.ValueOverride = value;
		_lastVisualisationInstanceParams.MinValue = min;
		_lastVisualisationInstanceParams.MaxValue = max;
		_hasOverridenVisualisationMaterials = true;
		if (!base.gameObject.activeInHierarchy)
		{
			return;
		}
		CheckItemRenderersCache();
		for (int i = 0; i < _rendererItems.Length; i++)
		{
			CheckVisualisationMaterials(ref _rendererItems[i]);
		}
	}

	/// <summary>
	/// Only acts fully when a stored value is non-zero; Relevance alone does not count. Example:
	/// after SetVisualisationDataValue(0, 0, 0), only the flag is cleared and property blocks stay
	/// in place.
	/// </summary>
	public void ResetVisualisationData(bool early)
	{
		if (_lastVisualisationInstanceParams.ValueOverride != 0f || _lastVisualisationInstanceParams.MinValue != 0f || _lastVisualisationInstanceParams.MaxValue != 0f)
		{
			_lastVisualisationInstanceParams.Relevance = false;
			_lastVisualisationInstanceParams.ValueOverride = 0f;
			_lastVisualisationInstanceParams.MinValue = 0f;
			_lastVisualisationInstanceParams.MaxValue = 0f;
			_hasOverridenVisualisationMaterials = false;
			// While inactive, the stored values are cleared but property blocks are left as they
			// are.
			if (!base.gameObject.activeInHierarchy)
			{
				return;
			}
			// Without early, an active visual keeps its blocks; an inactive visual reapplies its
			// state and stops.
			if (_visualActive)
			{
				if (!early)
				{
					return;
				}
			}
			else if (!early)
			{
				ReapplyVisualState();
				return;
			}
			// Fetches without includeInactive, so only active child renderers have their property
			// blocks removed.
			GetComponentsInChildren(_childRenderersScratchBuffer);
			foreach (Renderer item in _childRenderersScratchBuffer)
			{
				if (!(item == null))
				{
					item.SetPropertyBlock(null);
				}
			}
		}
		else
		{
			_hasOverridenVisualisationMaterials = false;
		}
		ReapplyVisualState();
	}

	/// <summary>
	/// Returns false when no legacy animation component is assigned.
	/// </summary>
	public bool SetAnimator()
	{
		if (_legacyAnimation != null)
		{
			return _legacyAnimation.TrySetTransformHistory();
		}
		return false;
	}

	/// <summary>
	/// Validation only builds the renderer cache.
	/// </summary>
	public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
	{
		CheckItemRenderersCache();
	}

	public void ApplyNewCustomisationVariant(ItemLegacyAnimationComponent variantAnimation, Collider colliderComponent, bool onlySetColliderIfNotNull)
	{
		if (_legacyAnimation != null)
		{
			_legacyAnimation.ApplyNewCustomisationVariant(variantAnimation);
		}
		// When onlySetColliderIfNotNull is true, a null collider keeps the current one; otherwise
		// null clears it, and the next GetBaseCollider searches the children again.
		if (!onlySetColliderIfNotNull || !(colliderComponent == null))
		{
			Collider = colliderComponent;
		}
	}

	public int CustomisationSwatchIndex;

	public Animator DoorController;

	public FadeFoldController FoldController;

	public bool IsCollidableAllowed;

	public Transform TriggerCollider;

	public Transform MainPrefabRootTransform;

	public Animator MainPrefabAnimator;

	/// <summary>
	/// The load of the item's main prefab; not valid until one was started.
	/// </summary>
	public AsyncOperationHandle<GameObject> MainPrefabOperation;

	/// <summary>
	/// A default handle is invalid, so this is true until a load is started.
	/// </summary>
	public bool IsMainPrefabOperationNull => !MainPrefabOperation.IsValid();

	/// <summary>
	/// Destroys the visual's game object.
	/// </summary>
	public void Destroy() => UnityEngine.Object.Destroy(gameObject);

	/// <summary>
	/// Changes Relevance without re-tinting; the new value shows on the next
	/// CheckVisualisationMaterials.
	/// </summary>
	public bool HasRelevanceForVisualisation
	{
		get => _lastVisualisationInstanceParams.Relevance;
		set => _lastVisualisationInstanceParams.Relevance = value;
	}

	/// <summary>
	/// The door trigger and hit volumes of a door item's visual.
	/// </summary>
	public DoorCollisionHit TriggerDoorCollisionHit = new DoorCollisionHit();

	/// <summary>
	/// The values the environment attribute visualisation shows on this item.
	/// </summary>
	public VisualisationDataValue[] VisualisationDataValues = Array.Empty<VisualisationDataValue>();

	/// <summary>
	/// Takes the instantiated visual object as this visual's main prefab.
	/// </summary>
	public void SetVisualObject(GameObject visualObject, ItemModConfig modConfig)
	{
		// A null visual object is ignored.
		if (visualObject == null)
		{
			return;
		}
		// Parenting with worldPositionStays false keeps the prefab's local pose relative to this
		// visual.
		visualObject.transform.SetParent(transform, false);
		MainPrefabRootTransform = visualObject.transform;
		// The first Animator on the visual object or its children, or null if none exists.
		MainPrefabAnimator = visualObject.GetComponentInChildren<Animator>();
	}

	/// <summary>
	/// Holds references only; the setters store them without further work.
	/// </summary>
	public class DoorCollisionHit
	{
		public GameObject TriggerVolumeRoot;

		public Transform HitVolume;

		public Transform AnimatorTransform;

		public void SetupDoorTriggerVolume(GameObject visualObject) => TriggerVolumeRoot = visualObject;

		public void SetupDoorHitVolume(Transform hitVolume, Transform animatorTransform)
		{
			HitVolume = hitVolume;
			AnimatorTransform = animatorTransform;
		}
	}

	/// <summary>
	/// Value is created inline, so a new instance never starts with a null Value.
	/// </summary>
	[Serializable]
	public class VisualisationDataValue
	{
		public VisualisationValue Value = new VisualisationValue();
	}

	/// <summary>
	/// A value shown by the visualisation, kept as its fraction of the range it was given.
	/// </summary>
	[Serializable]
	public class VisualisationValue
	{
		public GameItemInstance Item;

		public float Value;

		public float Min;

		public float Max;

		/// <summary>
		/// Example: Value 15, Min 10, Max 20 gives 0.5; Value 25 clamps to 1; when Max is not above
		/// Min the result is 0, which avoids dividing by zero.
		/// </summary>
		public float Normalised => Max > Min ? Mathf.Clamp01((Value - Min) / (Max - Min)) : 0f;

		/// <summary>
		/// Stores the item, then sets the range through the three-value overload.
		/// </summary>
		public void Set(GameItemInstance item, float value, float min, float max)
		{
			Item = item;
			Set(value, min, max);
		}

		public void Set(float value, float min, float max)
		{
			Value = value;
			Min = min;
			Max = max;
		}
	}
}
