/*
 * Implements IFadeNearVisual by swapping each tracked renderer's shared materials between its
 * originals and transparent copies whose _Color alpha carries the fade. SetFadeNearAlpha picks the
 * set by a 0.95 threshold. Entering fade mode first runs CheckRenderers, which drops destroyed
 * renderers, builds the copies on first use and repairs slots changed elsewhere.
 * CheckFadeNearMaterials makes the copies, reuses them by name and shader, and records them in
 * _createdMats. OnDestroy destroys them once no renderer item refers to them.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Rendering;
using UnityEngine;
using UnityEngine.Rendering;

namespace BELLENO.Core {
	public class SimpleFadeNearVisualComponent : MonoBehaviour, IFadeNearVisual {
		/// <summary>
		/// Records which set is assigned, so sharedMaterials is written only when switching and not
		/// on every alpha change.
		/// </summary>
		private enum MaterialMode {
			Original,
			FadeNear
		}

		/// <summary>
		/// A struct, so a copied entry must be written back to _rendererItems after its fields
		/// change, while the arrays inside it remain shared references.
		/// </summary>
		private struct RendererItem {
			public bool IsMeshOrSkinnedMeshRenderer;
			public Renderer Renderer;
			public Material[] OriginalMaterials;
			public Material[] FadeNearMaterials;
		}

		private static List<Renderer> _renderersScratchBuffer = new List<Renderer>();
		private static int _colorPropertyID;
		private static Shader _bellenoLitShader;
		private RendererItem[] _rendererItems;
		/// <summary>
		/// Materials made by this instance; only these are tinted, and OnDestroy destroys them.
		/// </summary>
		private List<Material> _createdMats = new List<Material>();
		private MaterialMode _currentMaterialMode = MaterialMode.Original;

		public void SetFadeNearAlpha(float alpha) {
			// An alpha of 0.96 restores the originals; 0.5 shows the fade copies at alpha 0.5.
			if (alpha >= 0.95f) {
				ShowOriginalMaterials();
			} else {
				ShowFadeNearMaterials(alpha);
			}
		}

		private void ShowFadeNearMaterials(float alpha) {
			// Runs before the switch, so destroyed renderers are gone and every item has fade
			// materials before they are assigned below.
			CheckRenderers();
			if (_currentMaterialMode == MaterialMode.Original) {
				_currentMaterialMode = MaterialMode.FadeNear;
				RendererItem[] rendererItems = _rendererItems;
				for (int i = 0; i < rendererItems.Length; i++) {
					RendererItem rendererItem = rendererItems[i];
					rendererItem.Renderer.sharedMaterials = rendererItem.FadeNearMaterials;
				}
			}
			RendererItem[] rendererItems2 = _rendererItems;
			for (int j = 0; j < rendererItems2.Length; j++) {
				RendererItem rendererItem2 = rendererItems2[j];
				bool isDestroyed = rendererItem2.Renderer == null;
				if (!isDestroyed) {
					Material[] fadeNearMaterials = rendererItem2.FadeNearMaterials;
					for (int k = 0; k < fadeNearMaterials.Length; k++) {
						// A slot that reuses an original material is skipped, so only copies this
						// instance made are ever tinted.
						if (fadeNearMaterials[k] != null && _createdMats.Contains(fadeNearMaterials[k])) {
							fadeNearMaterials[k].SetColor(_colorPropertyID, new Color(1f, 1f, 1f, alpha));
						}
					}
				}
			}
		}

		private void ShowOriginalMaterials() {
			// Restores only on the switch and skips renderers destroyed in the meantime.
			if (_currentMaterialMode == MaterialMode.FadeNear) {
				_currentMaterialMode = MaterialMode.Original;
				RendererItem[] rendererItems = _rendererItems;
				for (int i = 0; i < rendererItems.Length; i++) {
					RendererItem rendererItem = rendererItems[i];
					if (rendererItem.Renderer != null) {
						rendererItem.Renderer.sharedMaterials = rendererItem.OriginalMaterials;
					}
				}
			}
		}

		private void CheckRenderers() {
			for (int i = 0; i < _rendererItems.Length; i++) {
				RendererItem rendererEntry = _rendererItems[i];
				Renderer renderer = rendererEntry.Renderer;
				bool isDestroyed = renderer == null || renderer.gameObject == null;
				if (isDestroyed) {
					// Swap-remove: the last item fills the gap, the array shrinks by one, and i
					// steps back so the moved item is checked too. With three items and item 0
					// destroyed, item 2 moves to index 0 and is checked next. Order is not kept.
					_rendererItems[i--] = _rendererItems[_rendererItems.Length - 1];
					Array.Resize<RendererItem>(ref _rendererItems, _rendererItems.Length - 1);
				} else {
					// A null fade array marks an item whose fade copies have not been built yet.
					bool isCreatedSlot = rendererEntry.FadeNearMaterials == null;
					if (isCreatedSlot) {
						CheckFadeNearMaterials(ref rendererEntry);
						_rendererItems[i] = rendererEntry;
					}
					// While fading, each slot is compared with what is expected, so materials
					// changed by other code are brought back in line.
					if (_currentMaterialMode == MaterialMode.FadeNear) {
						Material[] newMaterials = renderer.sharedMaterials;
						bool slotsChanged = false;
						for (int k = 0; k < newMaterials.Length; k++) {
							bool isFaded = newMaterials[k] == null || newMaterials[k].HasProperty("_Color");
							bool hasFade = rendererEntry.FadeNearMaterials[k] != null && rendererEntry.FadeNearMaterials[k].HasProperty("_Color");
							// A slot is rewritten when it is empty or already has _Color, or when
							// its fade material lacks _Color. An empty slot or one whose shader is
							// not BELLENO_Lit gets the original, or the default material; any
							// other slot gets the fade copy.
							bool replaceMat = isFaded || !hasFade;
							Material originalMat = rendererEntry.OriginalMaterials[k];
							if (replaceMat) {
								bool useOriginal = newMaterials[k] == null || newMaterials[k].shader != BELLENOConstants.I.BELLENO_Lit;
								if (useOriginal) {
									newMaterials[k] = originalMat ?? BELLENOConstants.I.DefaultMaterial;
								} else {
									newMaterials[k] = rendererEntry.FadeNearMaterials[k];
								}
								slotsChanged = true;
							} else if (newMaterials[k] != originalMat) {
								rendererEntry.OriginalMaterials[k] = newMaterials[k];
								CheckFadeNearMaterials(ref rendererEntry);
								_rendererItems[i] = rendererEntry;
								newMaterials[k] = rendererEntry.FadeNearMaterials[k];
								slotsChanged = true;
							}
						}
						// The array read from sharedMaterials is a copy, so changes only take
						// effect once it is assigned back.
						if (slotsChanged) {
							renderer.sharedMaterials = newMaterials;
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds a fade material for each slot, or reuses the original when it already uses the
		/// lit shader, except non-skinned materials named with _FADENEAR_. The shadow casting mode
		/// is read first and written back at the end.
		/// </summary>
		private void CheckFadeNearMaterials(ref RendererItem rendererEntry) {
			ShadowCastingMode originalShadowcasting = rendererEntry.Renderer.shadowCastingMode;
			Material[] originalMaterials = rendererEntry.OriginalMaterials;
			// On the first build the item gets its own OriginalMaterials array, which the loop
			// fills from the old one through the local reference.
			if (rendererEntry.FadeNearMaterials == null) {
				rendererEntry.OriginalMaterials = new Material[originalMaterials.Length];
			}
			rendererEntry.FadeNearMaterials = new Material[originalMaterials.Length];
			for (int i = 0; i < originalMaterials.Length; i++) {
				Material originalMaterial = originalMaterials[i];
				Material fadeNearVariant = originalMaterial;
				bool makeNewMat = originalMaterial != null && (originalMaterial.shader != _bellenoLitShader || (!(rendererEntry.Renderer is SkinnedMeshRenderer) && originalMaterial.name.Contains("_FADENEAR_")));
				if (makeNewMat) {
					bool findExisting = false;
					for (int j = 0; j < _createdMats.Count; j++) {
						Material m = _createdMats[j];
						// Reuses a copy made earlier by this instance with the same shader and a
						// name ending in the original's name.
						bool isFadeNearVariant = m != null && !m.Equals(null) && m.shader == originalMaterial.shader && m.name.StartsWith("_FADENEAR_") && m.name.EndsWith(originalMaterial.name);
						if (isFadeNearVariant) {
							fadeNearVariant = m;
							findExisting = true;
							break;
						}
					}
					if (!findExisting) {
						fadeNearVariant = new Material(originalMaterial) {
							name = "_FADENEAR_" + originalMaterial.name,
							shader = _bellenoLitShader,
							enableInstancing = false
						};
						_createdMats.Add(fadeNearVariant);
						if (fadeNearVariant.HasProperty("_BaseMap")) {
							Texture2D texture = fadeNearVariant.GetTexture("_BaseMap") as Texture2D;
							if (texture != null) {
								// The suffix casing follows the texture name: names ending in _dds
								// look for _North, others for _north. The lookup reads a texture
								// property of that name on the material, and _BaseMap is swapped
								// only when one is found.
								string isNorth = texture.name.EndsWith("_dds") ? "North" : "north";
								TextureColourMap colourMap = TextureColourMap.I;
								bool isLUT = colourMap != null && texture == colourMap.TerrainColourMap;
								bool isSkyMaterial = originalMaterial.shader != null && originalMaterial.shader.name.StartsWith("FX/CloudShader");
								bool isLighthouseLight = originalMaterial.shader != null && originalMaterial.shader.name.EndsWith("/Emmissive Cutout Layered Add");
								bool isNorthLight = originalMaterial.name.ToLower().Contains("north") && originalMaterial.name.ToLower().Contains("light");
								// The terrain colour map, cloud shaders, the layered add cutout
								// shader and materials whose names contain both north and light
								// keep their textures and are only logged.
								if (isLUT || isSkyMaterial || isLighthouseLight || isNorthLight) {
									TaggedLogger.LogDev($"FadeNear material found with North texture but skipping as these need to be custom. Path: {rendererEntry.Renderer.gameObject.name}", "Warning");
								} else {
									Texture2D northVersion = fadeNearVariant.GetTexture($"{texture.name}_{isNorth}") as Texture2D;
									if (northVersion != null) {
										fadeNearVariant.SetTexture("_BaseMap", northVersion);
									}
									if (fadeNearVariant.HasProperty("_BumpMap")) {
										Texture bumpMap = fadeNearVariant.GetTexture("_BumpMap");
										if (bumpMap != null) {
											fadeNearVariant.SetTexture("_BumpMap", fadeNearVariant.GetTexture($"{bumpMap.name}_{isNorth}"));
										}
									}
								}
							}
						}
						// Copies the original's keywords, moves the copy to render queue 3000,
						// Unity's Transparent queue, and sets _MaxAlpha to 0.2 where the property
						// exists.
						foreach (string keyword in originalMaterial.shaderKeywords) {
							fadeNearVariant.EnableKeyword(keyword);
						}
						fadeNearVariant.renderQueue = 3000;
						fadeNearVariant.EnableKeyword("UNITY_UI_CLIP_RECT");
						fadeNearVariant.EnableKeyword("UNITY_UI_ALPHACLIP");
						if (fadeNearVariant.HasProperty("_MaxAlpha")) {
							fadeNearVariant.SetFloat("_MaxAlpha", 0.2f);
						}
					}
				}
				rendererEntry.OriginalMaterials[i] = originalMaterials[i];
				rendererEntry.FadeNearMaterials[i] = fadeNearVariant;
			}
			rendererEntry.Renderer.shadowCastingMode = originalShadowcasting;
		}

		private void OnDestroy() {
			int i = 0;
			// Destroys each created material that is null or no longer in any item's fade array;
			// RemoveAt(i--) followed by i++ keeps the index on the next entry.
			while (i < _createdMats.Count) {
				Material m = _createdMats[i];
				bool isPartOfRenderer = false;
				RendererItem[] rendererItems = _rendererItems;
				for (int j = 0; j < rendererItems.Length; j++) {
					RendererItem rendererEntry = rendererItems[j];
					Material[] fadeNearMaterials = rendererEntry.FadeNearMaterials;
					for (int k = 0; k < fadeNearMaterials.Length; k++) {
						Material mat = fadeNearMaterials[k];
						if (mat == m) {
							isPartOfRenderer = true;
							break;
						}
					}
					if (isPartOfRenderer) {
						break;
					}
				}
				bool replacedAlready = !isPartOfRenderer || m == null;
				if (replacedAlready) {
					_createdMats.RemoveAt(i--);
					UnityEngine.Object.DestroyImmediate(m);
				}
				i++;
			}
		}

		private static bool IsMeshOrSkinnedMeshRenderer(Renderer renderer) {
			// True for a skinned renderer, or for any renderer whose object has a MeshFilter; null
			// gives false.
			return renderer is SkinnedMeshRenderer || renderer != null && renderer.GetComponent<MeshFilter>() != null;
		}
	}
}
