using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Experimental.Rendering;
using UnityEngine.Rendering;
using UnityEngine.ResourceManagement.AsyncOperations;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	public partial class LandscapeManager : MustCallDestroy, IGameSystemUpdate
	{
		public struct MaterialIndexes
		{
			public int   MaterialID;
			public int   AlbedoTextureID;
			public int   AlbedoTexture2ID;
			public int   NormalTextureID;
			public int   DataTextureID;
			public int   AlphaTextureID;
		}

		public enum Mode
		{
			Place,
			Bulldoze
		}

		public enum Tool
		{
			AreaDrag,
			LineDrag,
			Splat
		}

		public enum Size
		{
			SizeSmall,
			SizeMedium,
			SizeLarge
		}

		public IReadOnlyListNoAlloc<LandscapeBrush> BrushList => _brushes;
		public IReadOnlyListNoAlloc<LandscapeBrush> BrushListSortedByLayer => _brushListSortedByLayer;
		public LandscapingConfig                    Config                 { get; private set; }
		public bool                                 RebuildAllPartitionsMode { set; private get; }
		public Mode                                 PlaceMode              { get; private set; }
		public Tool                                 PlaceTool              { get; private set; }
		public Size                                 PlaceSize              { get; private set; }

		public Material MegaMaterial                 => _megaMaterial;
		public Material MegaMaterialTransparentTerrain => _megaMaterialTransparentTerrain;
		public Material MegaMaterialTransparentObjects => _megaMaterialTransparentObjects;
		public Material DebugMaterial => _materialDebug;
		public int[]    MaterialIndexLookup_JobSafe => _textureIndexLookup_JobSafe;

		private readonly int kMainTextureShaderID;
		private readonly int kNormalTextureShaderID;
		private readonly int kDataTextureShaderID;

		private readonly GameEvents                _gameEvents;
		private readonly BELLENOList<LandscapeBrush>   _brushes;
		private readonly BELLENOList<LandscapeBrush>   _brushListSortedByLayer;

		private static int kRenderQueueMegaMaterialOpaque;
		private static int kRenderQueueMegaMaterialTransparentTerrainBlend;
		private static int kRenderQueueMegaMaterialTransparentPavement;

		private readonly LandscapeBuildPassTerrain   _buildPassTerrain;
		private readonly LandscapeBuildPassPaths     _buildPassPaths;
		private readonly LandscapeBuildPassBoundary  _buildPassBoundary;
		private readonly LandscapeBuildPassDebug     _buildPassDebug;

		private int                _previousDebugMode                 = -1;
		private MaterialIndexes    _defaultMaterialIndexes;
		private List<MaterialIndexes> _textureIndexLookup;
		private int[]              _textureIndexLookup_JobSafe;
		
		private List<CombineInstance>    _combineInstances;
		
		// Built texture arrays
		private Texture2DArray         _albedoTextureArray, _normalTextureArray,_dataTextureArray;
		private Texture2D              _propertyTexture;
	
		// Mega Shader for virtual textured painting
		private Shader                 _megaShader;
		private Material               _megaMaterial, _megaMaterialTransparentTerrain, _megaMaterialTransparentObjects;
		private Material               _materialDebug;
		private AsyncOperationHandle<Material>  _materialDebugAsyncOperationHandle;
		
		// Materials for landscape system:
		private AsyncOperationHandle<IList<Material>> _brushMaterialOperationHandle;
		private Dictionary<string, Material>          _materialCache;

		private AsyncOperationHandle<Texture2DArray> _pavementAlphaTextureArrayAsyncOperationHandle;
		
		public LandscapeManager()
		{
			kMainTextureShaderID = Shader.PropertyToID("BELLENO_PackedLandscapeTexture");
			kNormalTextureShaderID = Shader.PropertyToID("BELLENO_PackedNormalTexture");
			kDataTextureShaderID = Shader.PropertyToID("BELLENO_PackedDataTexture");
            
			_gameEvents           =  GameEvents.Instance;
			_brushes              =  new BELLENOList<LandscapeBrush>();
			_brushListSortedByLayer = new BELLENOList<LandscapeBrush>();

			_buildPassTerrain = new LandscapeBuildPassTerrain();
			_buildPassPaths = new LandscapeBuildPassPaths();
			_buildPassBoundary = new LandscapeBuildPassBoundary();
			_buildPassDebug = new LandscapeBuildPassDebug();
		}

		public override void Destroy()
		{
			// Handles are released only when valid, so Destroy can run before any build has
			// happened.
			if (_materialDebugAsyncOperationHandle.IsValid())
			{
				Addressables.Release(_materialDebugAsyncOperationHandle);
			}

			if (_brushMaterialOperationHandle.IsValid())
			{
				Addressables.Release(_brushMaterialOperationHandle);
			}

			// Destroy managed landscape materials
			_materialCache?.Clear();
			
			// Each brush is destroyed before the list is cleared, so no brush is dropped without
			// its own Destroy.
			BELLENOList<LandscapeBrush> oldBrushList = _brushes;

			for (int index = 0; index < oldBrushList.Count; index++)
			{
				oldBrushList[index].Destroy();
			}
			_brushes.Clear();
			
			// Cleanup build passes
			_buildPassTerrain.Cleanup();
			_buildPassPaths.Cleanup();
			_buildPassBoundary.Cleanup();
			_buildPassDebug.Cleanup();
			
			if (_pavementAlphaTextureArrayAsyncOperationHandle.IsValid())
			{
				Addressables.Release(_pavementAlphaTextureArrayAsyncOperationHandle);
			}
		}

		public void OnUpdate()
		{
			// The flag is consumed once. Every brush is marked for a rebuild and the flag resets
			// in the same frame.
			if (RebuildAllPartitionsMode)
			{
				for (int index = 0; index < _brushes.Count; index++)
				{
					_brushes[index].ForceRebuild();
				}
				RebuildAllPartitionsMode = false;
			}
			
			foreach (LandscapeBrush brush in BrushList)
			{
				brush.Update();
			}
		}

		// Call from LandscapeGenerator only
		public LandscapeBrush CreateLandscapeBrush(LandscapeBrushDefinition definition)
		{
			LandscapeBrush brush = new LandscapeBrush();
			brush.InitialiseFromDefinition(definition);
			return brush;
		}

		private void BuildLayerList(List<LandscapeBrushDefinition> brushLayers)
		{
			// The layer list keeps the order of the definitions passed in. These brushes are
			// separate instances from _brushes.
			foreach (LandscapeBrushDefinition brushLayerDefinition in brushLayers)
			{
				_brushListSortedByLayer.Add(CreateLandscapeBrush(brushLayerDefinition));
			}
		}

		private void AddBrush(LandscapeBrushDefinition definition)
		{
			_brushes.Add(CreateLandscapeBrush(definition));
		}

		public LandscapeBrush GetBrush(int brushID)
		{
			return _brushes[brushID];
		}
		
		public int GetBrushLayerID(int brushID)
		{
			return _brushes[brushID].Definition.Layer;
		}
		
		// This is for forcing a rebuild of the entire landscape
		public IEnumerator ForceBuildLandscape()
		{
			// Both rebuilds start before either is awaited, so the two passes run at the same
			// time. Only partition 0 is rebuilt.
			Awaitable<bool> partition0RebuildTask = _buildPassTerrain.ForceRebuildPartition_Async(0);
			Awaitable<bool> partition1RebuildTask = _buildPassPaths.ForceRebuildPartition_Async(0);
			yield return partition0RebuildTask;
			yield return partition1RebuildTask;
		}
		
		private void HasPartitionsToProcess(out bool terrainsToProcess, out bool pathsToProcess, out bool boundariesToProcess)
		{
			// A pass counts as having work when it has at least one dirty partition.
			terrainsToProcess = _buildPassTerrain.NumDirtyPartitions > 0;
			pathsToProcess = _buildPassPaths.NumDirtyPartitions > 0;
			boundariesToProcess = _buildPassBoundary.NumDirtyPartitions > 0;
		}
		
		public IEnumerator BuildMegaMaterialAsync(bool rebuildLandscapesWhenFinished = false)
		{
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - BuildMegaMaterialAsync START");

			// A second build releases the previous material load before starting a new one.
			if (_brushMaterialOperationHandle.IsValid())
			{
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - ERROR - Attempt was made to re-build materials", string.Empty, true);
				Addressables.Release(_brushMaterialOperationHandle);
			}

			// Multiple materials!
			List<AssetReferenceT<Material>> materialReferences = GatherMaterialList();
			// GatherMaterialList always returns a new list, so an empty config gives an empty list
			// rather than null, which the count check catches.
			if (materialReferences == null || materialReferences.Count == 0)
			{
				BELLENODebug.Log(BELLENODebug.LogType.GameError, "Landscape-Build - ERROR - Attempt was made to rebuild with no materials configured!");
				yield break;
			}

			BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build - {materialReferences.Count} materials to load...");

			// Mark the download as a starting action
			_gameEvents.IsDownloadingLandscapingMaterials = true;
			_brushMaterialOperationHandle = Addressables.LoadAssetsAsync<Material>(materialReferences, null);
			yield return _brushMaterialOperationHandle;

			_textureIndexLookup  = new List<MaterialIndexes>();
			_materialCache       = new Dictionary<string, Material>(); // Create a new cache in case the materials were changed

			if (_brushMaterialOperationHandle.Result != null && _brushMaterialOperationHandle.Result.Count > 0)
			{
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build - Built with {_brushMaterialOperationHandle.Result.Count} materials");

				// Read in all the materials
				foreach (Material material in _brushMaterialOperationHandle.Result)
				{
					MaterialIndexes indexes = new MaterialIndexes();
					indexes.MaterialID = material.GetInt("_MaterialID");

					// Dictionary.Add throws on a duplicate key, so two landscape materials whose
					// _MainTex have the same name stop the build here.
					_materialCache.Add(material.GetTexture("_MainTex").name, material);

					// Lookup i in _textureIndexLookup based on .MaterialID
					if (indexes.MaterialID >= _textureIndexLookup.Count)
					{
						_textureIndexLookup.Add(indexes);
					}
					else
					{
						_textureIndexLookup[indexes.MaterialID] = indexes;
					}
				}
			}
			else
			{
				// Use the default material
				MaterialIndexes indexes = new MaterialIndexes();
				indexes.MaterialID = 0;
				_textureIndexLookup.Add(indexes);
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Built with default material");
			}

			int debugMode = BELLENODebug.IsActive(BELLENODebug.LogType.Landscape) ? 1 : 0;
			// The debug material is only reloaded when the debug logging state changes between
			// builds. BuildMegaMaterial below writes into _materialDebug, so it must be non-null
			// by then.
			if (debugMode != _previousDebugMode)
			{
				if (_materialDebugAsyncOperationHandle.IsValid())
				{
					Addressables.Release(_materialDebugAsyncOperationHandle);
					_materialDebugAsyncOperationHandle = default;
				}

				AssetReference assetReference = Config.GetAssetReferenceT<Material>("MaterialLandscaping_Debug");

				if (true == assetReference.RuntimeKeyIsValid())
				{
					// Check the behaviour with takeover mode in the case that the asset was loaded remotely
					// This may leave bodies of memory behind afterwards!
					_materialDebugAsyncOperationHandle = Addressables.LoadAssetAsync<Material>(assetReference);
					yield return _materialDebugAsyncOperationHandle;
					_materialDebug = _materialDebugAsyncOperationHandle.Result;
				}
				else
				{
					// otherwise we just setup a simple default debug material (which HAS to be included in a build)
					_materialDebug = new Material(Shader.Find("PeldeNix/Landscaping Stitched Terrain Text Debug - Mega Texture"));
				}

				_previousDebugMode = debugMode;
			}
	
			_pavementAlphaTextureArrayAsyncOperationHandle = Addressables.LoadAssetAsync<Texture2DArray>("JALTETOR_LandscapePavementAlpha");
			yield return _pavementAlphaTextureArrayAsyncOperationHandle;

			Texture2DArray pavementAlphaTextureArray = _pavementAlphaTextureArrayAsyncOperationHandle.Result;

			_megaMaterial = new Material(Config.MegaShader());
			_megaMaterial.name = "BELLENO_Landscaping_Mega_Material_Opaque";
			_megaMaterial.renderQueue = kRenderQueueMegaMaterialOpaque;
			_megaMaterial.enableInstancing = true;
			// The mega material has a gradient skybox in order to give the terrain a more persistent appearance...
			_megaMaterial.SetTexture("_SkyCubemap", Config.SkyCubemap());
			// Set the alpha texture array used by the pavement shader
			_megaMaterial.SetTexture("BELLENO_PavementAlphaTextures", pavementAlphaTextureArray);
			_megaMaterial.SetKeyword(new LocalKeyword(_megaMaterial.shader, "_MEGAMATERIAL_TERRAIN"), true);
			// Masked detail textures are required for the pavements
			_megaMaterial.SetInt("_DetailMaskedMode", 1);

			// Make the transparent versions
			_megaMaterialTransparentTerrain = new Material(_megaMaterial);
			_megaMaterialTransparentTerrain.name = "BELLENO_Landscaping_Mega_Material_TransparentTerrain";
			_megaMaterialTransparentTerrain.renderQueue = kRenderQueueMegaMaterialTransparentTerrainBlend;
			_megaMaterialTransparentObjects = new Material(_megaMaterialTransparentTerrain);
			_megaMaterialTransparentObjects.name = "BELLENO_Landscaping_Mega_Material_TransparentObject";
			_megaMaterialTransparentObjects.renderQueue = kRenderQueueMegaMaterialTransparentPavement;
	
			// This must run after the three mega materials and the debug material exist, because
			// it assigns the texture arrays to each of them.
			BuildMegaMaterial();

			if (_brushes.Count == 0)
			{
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Adding default brush definition");
                
				// We don't have any brushes - add a default
				AddBrush(Config.BrushDefinitionDefault());
			}

			// Update
			foreach (LandscapeBrush brush in BrushList)
			{
				brush.Update();
			}

			// Wait for the sizes to become valid
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build - Checking {_brushes.Count} brushes for default tool sizes...");

			foreach (LandscapeBrush brushLayer in BrushList)
			{
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build -  + Waiting for {brushLayer.Definition.name} to report non-zero tool sizes...");
				// This polls once per frame with no timeout. A brush that never reports its tool
				// sizes keeps the coroutine here for good.
				while (!brushLayer.HasInitialisedToolSizes)
				{
					yield return null;
				}
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build -  - Done.");
			}

			// _brushes[0] exists here because an empty brush list got a default brush above.
			// _materialDebug was set either in this run or in an earlier run with the same debug
			// mode.
			_materialDebug.SetTexture("BELLENO_LandscapePreviewTexture", _brushes[0].Material.mainTexture);
			
			Game.Instance.UiManager.RequestOpenUi("PopupTerrainEditing", out _);

			// With a rebuild requested every partition is marked for a rebuild. Otherwise the handle
			// is only forgotten, and the assets stay loaded.
			if (!rebuildLandscapesWhenFinished)
			{
				_brushMaterialOperationHandle = default;
			}
			else
			{
				RebuildAllPartitionsMode = true;
			}

			_buildPassTerrain.DeductCreationDebtForAllPartitions();
			_buildPassPaths.DeductCreationDebtForAllPartitions();
			_buildPassBoundary.DeductCreationDebtForAllPartitions();
		}

		private List<AssetReferenceT<Material>> GatherMaterialList()
		{
			return new List<AssetReferenceT<Material>>(Config.GetAssetReferences<Material>("Material_Landscape_"));
		}

		private IEnumerator EnsureAllTexturesHaveAllMipsLoaded(List<Texture2D> texturesToBuild)
		{
			// https://docs.unity3d.com/ScriptReference/Texture.GetStreamStatus.html
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Validating texture mip states...");

			yield return null;

			// This keeps waiting until every texture reports NotLoading. Any other status, not
			// just Loading, holds the build for another frame.
			while (true)
			{
				// Wait until all textures have been completely streamed in
				bool pendingMips = false;
				foreach (Texture2D texture in texturesToBuild)
				{
					var status = texture.GetStreamStatus();
					if (status == StreamStatus.Loading)
					{
						pendingMips = true;
					}
					else if (status != StreamStatus.NotLoading)
					{
						BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build  + {texture.name} {status}");
						pendingMips = true;
					}
				}

				// Yield until all mips are loaded, or check that we are actually ready to upload
				if (pendingMips)
				{
					BELLENODebug.Log(BELLENODebug.LogType.GameError, "Landscape-Build - Waiting for texture streaming...");
					yield return null;
				}
				else
				{
					BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - No longer streaming");
					break;
				}
			}

			BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build - {texturesToBuild.Count} textures validated");
		}

		private void ClearTextureMipMapLoadRequirement(List<Texture2D> texturesToBuild)
		{
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Removing mipmap requirement from textures used to build the mega material...");
			foreach (Texture2D texture in texturesToBuild)
			{
				// Level 0 asks the streamer for the full-resolution mip of every texture used to
				// build the arrays.
				texture.requestedMipmapLevel = 0;
			}
		}
		
		/// <summary>
		/// 1. The formats of all textures must match somehow (cast them first, true color)
		/// 2. The textureSize paramater must be the same in the array
		/// 3. It appears that all textures in an array MUST use the same byte size, so set all other textures to dxt1 if needed.
		/// </summary>
		private void BuildMegaMaterial()
		{
			// All textures MUST be the same size - use the first one as a basis
			int textureSize = _brushMaterialOperationHandle.Result[0].GetTexture("_MainTex").width;
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build - Using {textureSize}x{textureSize} textures");

			// Textures to build and their indexes (textures must be sorted such that MIP's can be stored in format [4],[3],[2],[1],[0])
			List<Texture2D> albedoTexturesToBuild  = new List<Texture2D>();
			List<Texture2D> normalTexturesToBuild  = new List<Texture2D>();
			List<Texture2D> dataTexturesToBuild    = new List<Texture2D>();


			// Pad with black textures - will indexes should not be configured to use these
			Texture2D albedoPlaceholder = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, 8, true);
			
			albedoPlaceholder.wrapModeU = TextureWrapMode.Repeat;
			albedoPlaceholder.wrapModeV = TextureWrapMode.Repeat;
			albedoPlaceholder.filterMode = FilterMode.Trilinear;
			albedoTexturesToBuild.Add(albedoPlaceholder);

			Texture2D normalPlaceholder = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, 8, true);
			normalPlaceholder.wrapModeU = TextureWrapMode.Repeat;
			normalPlaceholder.wrapModeU = TextureWrapMode.Repeat;
			normalPlaceholder.filterMode = FilterMode.Trilinear;
			// Color32 defaults to all zero channels, so the normal and data placeholders are fully
			// zero. The albedo placeholder gets no explicit pixel data.
			normalPlaceholder.SetPixels32(new Color32[textureSize * textureSize]);
			normalTexturesToBuild.Add(normalPlaceholder);

			Texture2D dataPlaceholder = new Texture2D(textureSize, textureSize, TextureFormat.ARGB32, 8, true);
			dataPlaceholder.wrapModeU = TextureWrapMode.Repeat;
			dataPlaceholder.wrapModeU = TextureWrapMode.Repeat;
			dataPlaceholder.filterMode = FilterMode.Trilinear;
			dataPlaceholder.SetPixels32(new Color32[textureSize * textureSize]);
			dataTexturesToBuild.Add(dataPlaceholder);

			MaterialIndexes defaultIndexes = AddTextures(ref albedoTexturesToBuild, ref normalTexturesToBuild, ref dataTexturesToBuild, _brushMaterialOperationHandle.Result[0]);

			// A null entry is skipped and adds no textures. Later materials then shift down one
			// index in the lists.
			for (int materialIndex = 1; materialIndex < _brushMaterialOperationHandle.Result.Count; materialIndex++) // We have already loaded the first texture, so start at 1
			{
				if (_brushMaterialOperationHandle.Result[materialIndex] == null)
				{
					BELLENODebug.Log(BELLENODebug.LogType.GameError, $"Landscape-Build - Landscape material {materialIndex} is unavailable on index {materialIndex} - can you see it in the debugger?");
					continue; // Keep the parsed indexes and textures moving for 'display' sake
				}

				AddTextures(ref albedoTexturesToBuild, ref normalTexturesToBuild, ref dataTexturesToBuild, _brushMaterialOperationHandle.Result[materialIndex]);
			}
			
			// Fill in the mip levels with a bilinear filter
			foreach(Texture2D texture in albedoTexturesToBuild)
				texture.Apply(true);
				
			foreach(Texture2D texture in normalTexturesToBuild)
				texture.Apply(true);
				
			foreach(Texture2D texture in dataTexturesToBuild)
				texture.Apply(true);

			// Note: Mips can only be streamed if the texture is not readable
			ClearTextureMipMapLoadRequirement(albedoTexturesToBuild);
			ClearTextureMipMapLoadRequirement(normalTexturesToBuild);

			// Each list is checked against its own first entry, the placeholder in ARGB32. A
			// mismatch is only logged, and the build carries on.
			VerifyTextureFormats(albedoTexturesToBuild, albedoTexturesToBuild[0].format);
			VerifyTextureFormats(normalTexturesToBuild, normalTexturesToBuild[0].format);
			VerifyTextureFormats(dataTexturesToBuild, dataTexturesToBuild[0].format);

			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Building albedo texture array...");
			_albedoTextureArray = new Texture2DArray(textureSize, textureSize, albedoTexturesToBuild.Count * 5, albedoTexturesToBuild[0].graphicsFormat, TextureCreationFlags.MipChain, 0);
			// Point filtering is set on all three arrays.
			_albedoTextureArray.filterMode = FilterMode.Point; // Was Point. Trilinear causes terrain shimmering at distance.

			CopyTexturesToArray(_albedoTextureArray, albedoTexturesToBuild);
			
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Building normals texture array...");
			_normalTextureArray = new Texture2DArray(textureSize, textureSize, normalTexturesToBuild.Count * 5, normalTexturesToBuild[0].graphicsFormat, TextureCreationFlags.MipChain, 0);
			_normalTextureArray.filterMode = FilterMode.Point; // Was Point. Trilinear causes terrain shimmering at distance.

			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Building data texture array...");
			_dataTextureArray = new Texture2DArray(textureSize, textureSize, dataTexturesToBuild.Count * 5, dataTexturesToBuild[0].graphicsFormat, TextureCreationFlags.MipChain, 0);
			_dataTextureArray.filterMode = FilterMode.Point; // Was Point. Trilinear causes terrain shimmering at distance.

			CopyTexturesToArray(_normalTextureArray, normalTexturesToBuild);
			CopyTexturesToArray(_dataTextureArray, dataTexturesToBuild);
			
			_materialDebug.name = "Texture Debug";
			_materialDebug.SetTexture(kMainTextureShaderID, _albedoTextureArray);
			_materialDebug.SetTexture(kNormalTextureShaderID, _normalTextureArray);
			_materialDebug.SetTexture(kDataTextureShaderID, _dataTextureArray);
			_materialDebug.SetTexture("BELLENO_LandscapePropertiesTexture", _propertyTexture);

			Material[] materials = new Material[] { _megaMaterial, _megaMaterialTransparentTerrain, _megaMaterialTransparentObjects, _materialDebug };
			
			BELLENODebug.Log(BELLENODebug.LogType.Landscape, "Landscape-Build - Assigning texture uniform through script for the following materials...");
			foreach(var material in materials)
				BELLENODebug.Log(BELLENODebug.LogType.Landscape, $"Landscape-Build  + Assigned texture to {material.name}");
			
			// Assigning a texture array uniform seems to be ifffy if done via the material, so do it with a script...
			foreach(var material in materials)
			{
				material.SetTexture(kMainTextureShaderID, _albedoTextureArray);
				material.SetTexture(kNormalTextureShaderID, _normalTextureArray);
				material.SetTexture(kDataTextureShaderID, _dataTextureArray);
				material.SetTexture("BELLENO_LandscapePropertiesTexture", _propertyTexture);

				// The default indexes come from the first material's textures as added to the
				// lists.
				material.SetInt("_AlbedoTextureDefaultIndex", defaultIndexes.AlbedoTextureID);
				material.SetInt("_NormalTextureDefaultIndex", defaultIndexes.NormalTextureID);
			}

			// Mark the download as finished
			_gameEvents.IsDownloadingLandscapingMaterials = false;
		}

		private int AddTexture(List<Texture2D> textureList, Texture2D texture)
		{
			// Eg: 0 is empty (packed: r,g,b,a = 0,8,16,24), 8 is used and next level not empty (packed r,g,b,a = 8, 16, 24)
			textureList.Add(texture);
			AssetReference assetReference = Config.GetAssetReferenceT<Texture2D>(texture.name);

			// When the config knows this texture, it is renamed to the sub-object name. Later
			// lookups by texture.name then see the new name.
			if (assetReference.RuntimeKeyIsValid())
			{
				texture.name = assetReference.SubObjectName;
			}
			
			return textureList.Count - 1;
		}

		/// <summary>
		/// Copy all textures on the GPU (mips are layed out [4],[3],[2],[1],[0]!)
		/// </summary>
		private void CopyTexturesToArray(Texture2DArray textureArray, List<Texture2D> textures)
		{
			// Layers 0 to 4 always come from textures[0], the placeholder, at 1024, 512, 256, 128
			// and 64 pixels. The source region is a fixed size, so the source textures must be at
			// least 1024 square.
			Graphics.CopyTexture(textures[0], 0, 0, 0, 0, 1024, 1024,                textureArray, 0, 0, 0, 0); // Template uses empty layer
			Graphics.CopyTexture(textures[0], 0, 0, 0, 0, 512, 512,                  textureArray, 0, 1, 0, 0); // All detailed textures share the high mip layer, invisibly due to the night mask...
			Graphics.CopyTexture(textures[0], 0, 0, 0, 0, 256, 256,                  textureArray, 0, 2, 0, 0);
			Graphics.CopyTexture(textures[0], 0, 0, 0, 0, 128, 128,                  textureArray, 0, 3, 0, 0);
			Graphics.CopyTexture(textures[0], 0, 0, 0, 0, 64, 64,                    textureArray, 0, 4, 0, 0);
				
			for (int textureIndex = 0; textureIndex < textures.Count; textureIndex++)
			{
				// Check that we have enough slots!
				int startSlot = (textureIndex * 5) + 1;
			
				if (startSlot + 4 >= 40)
				{
					BELLENODebug.Log(BELLENODebug.LogType.GameError, $"Landscape-Build - Not enough layers! Index {textureIndex}");
					Debug.Break();
				}
			
				// Each texture is copied four times, at 512, 256, 128 and 64 pixels, into
				// destination layers startSlot to startSlot + 3. For textureIndex 1,
				// startSlot is 6 and the copies go to layers 6 to 9.
				Graphics.CopyTexture(textures[textureIndex], 0, 0,	0, 0, 512, 512,	textureArray, 0, startSlot, 0, 0);
				Graphics.CopyTexture(textures[textureIndex], 0, 0, 0, 0, 256, 256,	textureArray, 0, startSlot + 1, 0, 0);
				Graphics.CopyTexture(textures[textureIndex], 0, 0, 0, 0, 128, 128,	textureArray, 0, startSlot + 2, 0, 0);
				Graphics.CopyTexture(textures[textureIndex], 0, 0, 0, 0, 64, 64,		textureArray, 0, startSlot + 3, 0, 0);
			}
		}

		/// <summary>
		/// brushID indexes _textureIndexLookup, which is filled in load order, so it is only valid
		/// below the number of loaded materials (or 1 for the default).
		/// </summary>
		public MaterialIndexes GetMaterialIndexes(int brushID)
		{
			return _textureIndexLookup[brushID];
		}

		public void SetPlaceMode(Mode newMode)
		{
			PlaceMode = newMode;
			CheckShowStatesForLayers();
		}

		public void SetPlaceTool(Tool newTool)
		{
			PlaceTool = newTool;
			CheckShowStatesForLayers();
		}

		public void SetPlaceSize(Size newSize)
		{
			PlaceSize = newSize;
		}
		
		public void IncreasePlaceSize()
		{
			// Size wraps round: Large goes to Small. DecreasePlaceSize wraps Small to Large.
			PlaceSize = PlaceSize == Size.SizeLarge ? Size.SizeSmall : PlaceSize + 1;
		}
		
		public void DecreasePlaceSize()
		{
			PlaceSize = PlaceSize == Size.SizeSmall ? Size.SizeLarge : PlaceSize - 1;
		}
		
		// This is needed since during placement we need to let the interaction pass access to virtual brush layers,
		// but visually, we don't want to draw anything (so the user can't see the guide boxes)
		private void CheckShowStatesForLayers()
		{
			// Only the layer-sorted brushes are touched, not _brushes.
			foreach (LandscapeBrush brushLayer in _brushListSortedByLayer)
			{
				// In Splat, BELLENO_SPLAT is switched on and the interior shown. In Place
				// mode, layers marked DebugOnly hide their interior, and BELLENO_BULLDOZE keeps
				// whatever state it had.
				if (PlaceTool == Tool.Splat)
				{
					brushLayer.ShowInterior = true;
					brushLayer.Material.SetKeyword(new LocalKeyword(brushLayer.Material.shader, "BELLENO_SPLAT"), true);
					
					if (PlaceMode == Mode.Place)
					{
						if (brushLayer.Definition.ShowSplatPlaceMode == LandscapeBrushShowSplatMode.DebugOnly)
						{
							brushLayer.ShowInterior = false;
						}
					}
					else // Bulldoze
					{
						brushLayer.Material.SetKeyword(new LocalKeyword(brushLayer.Material.shader, "BELLENO_BULLDOZE"), true);
					}
				}
				else
				{
					// Outside Splat, BELLENO_SPLAT is switched off, the interior is always shown
					// and BELLENO_BULLDOZE simply follows the mode.
					brushLayer.ShowInterior = true;
					brushLayer.Material.SetKeyword(new LocalKeyword(brushLayer.Material.shader, "BELLENO_SPLAT"), false);
					
					if (PlaceMode == Mode.Place)
					{
						brushLayer.Material.SetKeyword(new LocalKeyword(brushLayer.Material.shader, "BELLENO_BULLDOZE"), false);
					}
					else // Bulldoze
					{
						brushLayer.Material.SetKeyword(new LocalKeyword(brushLayer.Material.shader, "BELLENO_BULLDOZE"), true);
					}
				}
			}
		}

		private void VerifyTextureFormats(List<Texture2D> textureList, TextureFormat format)
		{
			foreach (Texture2D texture in textureList)
			{
				if (texture.format != format)
				{
					BELLENODebug.Log(BELLENODebug.LogType.GameError, $"Landscape-Build - ERROR! Texture {texture.name} not the correct format!!");		
				}
			}
		}
	}
}
