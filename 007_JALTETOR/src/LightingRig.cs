/*
 * Holds one level's lighting state: its lighting map, reflection cubemap arrays, ambient occlusion
 * feature, exterior and interior lights and an optional additional light. LightingManager builds
 * the rig by calling BuildLightingMap and then BuildCubemapArray. Activate and Deactivate toggle
 * the ambient occlusion feature, and Update pushes shader globals, the skybox and the
 * post-processing volume each frame. Cubemaps load through Addressables; loads still running are
 * kept in _pendingCubemapWork and released in Destroy. When the lighting map's active environment
 * ID is at or above kCubemapCaptureLightingCount, volume, skybox and shader values come from
 * RenderDynamicObjects' override config instead of this rig's config.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Profiling;
using UnityEngine.Rendering.Universal;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Serialization;
using UnityEngine.Rendering;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public partial class LightingRig : MustCallDestroy
	{
		/// <summary>
		/// The setter accepts null, point or spot lights and pushes the shader values at once.
		/// Update writes the field directly and sets those values itself.
		/// </summary>
		public Light AdditionalLight
		{
			get
			{
				return this._additionalLight;
			}
			set
			{
				Debug.Assert(value == null || value.type == LightType.Point || value.type == LightType.Spot);
				this._additionalLight = value;
				this.UpdateAdditionalLightVariables();
			}
		}

		public CubemapArray CurrentCubemapArray
		{
			get
			{
				// Falls back to the default array when no array has been built.
				if (!(this._cubemapArray != null))
				{
					return this._defaultCubemapArray;
				}
				return this._cubemapArray;
			}
		}

		public override void Destroy()
		{
			this._ambientOcclusionFeature.isActive = false;
			this._ambientOcclusionFeature.Destroy();
			// The static reflection-probe overrides are reset only when no override probe object
			// is set; Unity's bool conversion also counts a destroyed object as unset.
			if (this._cubemapArray != null && !RenderDynamicObjects.OverrideReflectionProbeObject)
			{
				RenderDynamicObjects.OverrideReflectionProbeName = null;
				RenderDynamicObjects.OverrideReflectionProbeObject = null;
				RenderDynamicObjects.OverrideReflectionProbeCoonfig = new OverrideReflectionProbeConfig();
				RenderDynamicObjects.OverrideDiffuseSHLighting = false;
			}
			base.Destroy();
			this._lightingMap.Destroy();
			if (this._cubemapArray != null)
			{
				UnityEngine.Object.Destroy(this._cubemapArray);
				this._cubemapArray = null;
			}
			if (this._reflectionCubemapParameter != null)
			{
				UnityEngine.Object.Destroy(this._reflectionCubemapParameter);
				this._reflectionCubemapParameter = null;
			}
			// Loads still in flight are released so their Addressables references are not kept
			// after the rig is gone.
			foreach (LightingRig.PendingCubemapWork pendingCubemapWork in this._pendingCubemapWork)
			{
				if (pendingCubemapWork.Operation.IsValid())
				{
					Addressables.Release<Cubemap>(pendingCubemapWork.Operation);
				}
			}
			if (this._skyboxMaterialAsyncOperationHandle.IsValid())
			{
				Addressables.Release<Material>(this._skyboxMaterialAsyncOperationHandle);
			}
			if (this._reflectionCubemapLowAsyncOperationHandle.IsValid())
			{
				Addressables.Release<Cubemap>(this._reflectionCubemapLowAsyncOperationHandle);
			}
			Light exteriorLight = this._exteriorLight;
			exteriorLight.lightmapBakeType &= LightmapBakeType.Realtime;
			Light interiorLight = this._interiorLight;
			interiorLight.lightmapBakeType |= LightmapBakeType.Realtime;
		}

		/// <summary>
		/// Each call clears the additional light. It is restored from _additionalLightDefault only
		/// when CampusManagerConfig has a lighting config, and both lights are then pitched to 60
		/// degrees.
		/// </summary>
		public void Update(bool forceUpdate = false)
		{
			Shader.EnableKeyword("_LIGHTINGMAP_ON");
			LightingEnvironmentConfigList environments = this._lightingConfig.Environments;
			if (!forceUpdate)
			{
				CampusCameraView campusCameraView = BaseSingleton<CampusManager>.Instance.CampusCameraView;
				if (campusCameraView.CloseRoomLighting != null)
				{
					environments = new LightingEnvironmentConfigList
					{
						DefaultEnvironment = campusCameraView.CloseRoomLighting.DefaultEnvironment,
						Environments = this._lightingConfig.Environments.Environments
					};
				}
			}
			this._additionalLight = null;
			if (ConfigManager.GetConfig<CampusManagerConfig>() != null && !(ConfigManager.GetConfig<CampusManagerConfig>().LightingConfig == null))
			{
				environments = ConfigManager.GetConfig<CampusManagerConfig>().LightingConfig.Environments;
				this._additionalLight = this._additionalLightDefault;
				this._exteriorLight.transform.localEulerAngles = new Vector3(60f, 0f, 0f);
				this._interiorLight.transform.localEulerAngles = new Vector3(60f, 0f, 0f);
			}
			// Skybox, shader globals, additional-light values and volume are pushed in this order
			// on every call.
			this.PushLightingRenderSettings();
			this.PushLightingRigVariablesToShader();
			this.UpdateAdditionalLightVariables();
			this.UpdatePostProcessingVolume();
		}

		/// <summary>
		/// Returns early with no shader parameter ID and keeps the old map. Otherwise the old map
		/// is destroyed, and a new GameEvents instance is shared by the texel map, the world map
		/// and the new lighting map.
		/// </summary>
		public void BuildLightingMap(CampusState campusState)
		{
			if (this.ShaderParameterID == -1)
			{
				return;
			}
			this._lightingMap.Destroy();
			GameEvents gameEvents = new GameEvents();
			TileMapConfig tileMapConfig = new TileMapConfig();
			// Uses 32-tile chunks with a 32 by 32 half-float texture each. Point filtering samples
			// the nearest texel, so environment IDs are not blended between tiles.
			tileMapConfig.ChunkSize = 32;
			tileMapConfig.IsTextureSpace = false;
			tileMapConfig.TileMapTexture = new TileMap.TileMapTextureConfig();
			tileMapConfig.TileMapTexture.TextureSize = new Vector2Int(32, 32);
			tileMapConfig.TileMapTexture.TextureFormat = RenderTextureFormat.ARGBHalf;
			tileMapConfig.TileMapTexture.TextureFilterMode = FilterMode.Point;
			tileMapConfig.TileMapTexture.ShaderParameterID = this.TexelDataShaderParameterID;
			SlidingTexelMap texelDataArray = new SlidingTexelMap(tileMapConfig, gameEvents);
			WorldTextureMap worldTextureMap = new WorldTextureMap(texelDataArray, this.ShaderParameterID, gameEvents);
			this._lightingMap = new LightingMap(gameEvents, campusState, this._lightingConfig, worldTextureMap);
			this._lightingMap.RefreshFromCampusState();
		}

		/// <summary>
		/// Rebuilds the array sized by the default entry's environment count, then queues or places
		/// the default cubemap (sent to the default array) and each listed cubemap under its
		/// environment ID.
		/// </summary>
		public void BuildCubemapArray()
		{
			Profiler.BeginSample("LightingManager.BuildCubemapArray");
			if (this._cubemapArray != null)
			{
				UnityEngine.Object.Destroy(this._cubemapArray);
			}
			// Each face is kCubemapSize wide, with no mip chain and sRGB rather than linear data.
			this._cubemapArray = new CubemapArray(LightingRig.kCubemapSize, this.ReflectionCubemapDefault.environmentCount, TextureFormat.BGRA32, false, false);
			this._cubemapArray.hideFlags = HideFlags.HideAndDontSave;
			this.LoadAndPlaceCubemapIntoArray(this.ReflectionCubemapDefault.reflectionCubemap, -1);
			foreach (LightingConfig.ReflectionsCubemap reflectionsCubemap in this.ReflectionCubemaps)
			{
				this.LoadAndPlaceCubemapIntoArray(reflectionsCubemap.reflectionCubemap, reflectionsCubemap.environmentID);
			}
			Profiler.EndSample();
		}

		/// <summary>
		/// Invalid keys log and return. A finished handle with a result is placed at once; an
		/// unfinished handle is queued. With no handle, a new load starts and is queued. A finished
		/// handle with a null result does nothing.
		/// </summary>
		private void LoadAndPlaceCubemapIntoArray(AssetReferenceT<Cubemap> cubemapAssetReference, int environmentID)
		{
			if (!cubemapAssetReference.RuntimeKeyIsValid())
			{
				Debug.LogError("LightingRig.LoadAndPlaceCubemapIntoArray() - referenceCubemap is not setup correctly.");
				return;
			}
			if (cubemapAssetReference.OperationHandle.IsValid())
			{
				if (cubemapAssetReference.OperationHandle.IsDone)
				{
					if (cubemapAssetReference.OperationHandle.Result != null)
					{
						this.PlaceCubemapIntoArray(cubemapAssetReference.OperationHandle.Result as Cubemap, environmentID);
						return;
					}
				}
				else
				{
					this._pendingCubemapWork.Add(new LightingRig.PendingCubemapWork
					{
						Operation = cubemapAssetReference.OperationHandle.Convert<Cubemap>(),
						EnvironmentID = environmentID
					});
					return;
				}
			}
			else
			{
				AsyncOperationHandle<Cubemap> asyncOperationHandle = Addressables.LoadAssetAsync<Cubemap>(cubemapAssetReference);
				this._pendingCubemapWork.Add(new LightingRig.PendingCubemapWork
				{
					Operation = asyncOperationHandle,
					EnvironmentID = environmentID
				});
			}
		}

		/// <summary>
		/// Negative IDs go to element 0 of the default array; other IDs are used as the element.
		/// Each cubemap takes six slices, so element 2 fills slices 12 to 17 in Unity face order.
		/// </summary>
		private void PlaceCubemapIntoArray(Cubemap reflectionCubemap, int environmentID)
		{
			CubemapArray cubemapArray = (environmentID >= 0) ? this._cubemapArray : this._defaultCubemapArray;
			int element = (environmentID >= 0) ? environmentID : 0;
			for (int i = 0; i < 6; i++)
			{
				Graphics.CopyTexture(reflectionCubemap, i, cubemapArray, element * 6 + i);
			}
		}

		/// <summary>
		/// Copies the full mip-0 area of texture element i into slice 6 times environmentID plus i;
		/// environment 1 fills slices 6 to 11.
		/// </summary>
		private void PlaceTexture2DIntoCubemapArray_AllSides(CubemapArray cubemapArray, Texture2D texture, int environmentID)
		{
			Profiler.BeginSample("LightingRig.PlaceTexture2DIntoCubemapArray_AllSides");
			int firstSlice = 6 * environmentID;
			for (int i = 0; i < 6; i++)
			{
				Graphics.CopyTexture(texture, i, 0, 0, 0, texture.width, texture.height, cubemapArray, firstSlice + i, 0, 0, 0);
			}
			Profiler.EndSample();
		}

		/// <summary>
		/// Activation turns on the exterior renderer feature and ambient occlusion, while
		/// Deactivate turns off only the ambient occlusion.
		/// </summary>
		public void Activate()
		{
			this.ExteriorRendererFeature.SetActive(true);
			this._ambientOcclusionFeature.isActive = true;
		}

		public void Deactivate()
		{
			this._ambientOcclusionFeature.isActive = false;
		}

		/// <summary>
		/// Intensity is scaled by 25000 for the shader. The falloff vector packs spot angle, inner
		/// angle, range and 4 / (360 - spot angle); a 60 degree spot gives 4 / 300, about 0.0133.
		/// With no light, the falloff is set to 360s and 0. The ambient occlusion bias and settings
		/// are copied every time, using the landing target's matrix.
		/// </summary>
		private void UpdateAdditionalLightVariables()
		{
			if (this._additionalLight != null)
			{
				this._additionalLightData.color = this._additionalLight.color;
				this._additionalLightData.intensity = this._additionalLight.intensity * 25000f;
				this._additionalLightData.innerSpotAngle = this._additionalLight.innerSpotAngle;
				this._additionalLightData.spotAngle = this._additionalLight.spotAngle;
				Shader.SetGlobalVector("_LTCGIAdditionalLightPos", new Vector4(this._additionalLight.transform.position.x, this._additionalLight.transform.position.y, this._additionalLight.transform.position.z, 0f));
				Shader.SetGlobalVector("_LTCGIAdditionalLightFalloff", new Vector4(this._additionalLightData.spotAngle, this._additionalLightData.innerSpotAngle, this._additionalLightData.range, 4f / (360f - this._additionalLightData.spotAngle)));
			}
			else
			{
				Shader.SetGlobalVector("_LTCGIAdditionalLightFalloff", new Vector4(360f, 360f, 360f, 0f));
			}
			this._ambientOcclusionFeature.surfaceDataPass.surfaceData.shaderDataBias = new Vector3(0.9f, 0.5f, 0f);
			this._ambientOcclusionFeature.CopyToAmbientOcclusion(CampusCameraView.ActiveCampusCameraAdaptor.LandingTarget.transform.localToWorldMatrix, this._ambientOcclusionFeature.settings);
		}

		private void TurnOffAdditionalLight()
		{
			this._additionalLightData.intensity = 0f;
		}

		/// <summary>
		/// Picks the post-processing volume. Override IDs use the override config's volume, and -1
		/// uses this rig's LightingVolume. Other IDs need a matching entry in ReflectionCubemaps,
		/// which wraps the cubemap array in a new parameter, hands it to each injected volume and
		/// uses the override volume. If no cubemap array exists, the current platform volume is
		/// kept, and a null choice falls back to LightingVolume.
		/// </summary>
		private void UpdatePostProcessingVolume()
		{
			Volume volume = PlatformSystems.Volume;
			if (this._campusState == null)
			{
				this._campusState = BaseSingleton<CampusManager>.Instance.State;
			}
			if (this._lightingMap.ActiveLightingEnvironmentID >= LightingRig.kCubemapCaptureLightingCount)
			{
				volume = RenderDynamicObjects.OverrideReflectionProbeCoonfig.LightingVolume;
			}
			else if (this._lightingMap.ActiveLightingEnvironmentID != -1)
			{
				if (this._cubemapArray != null)
				{
					bool cubemapFound = false;
					using (IEnumerator<LightingConfig.ReflectionsCubemap> enumerator = this.ReflectionCubemaps.GetEnumerator())
					{
						while (enumerator.MoveNext())
						{
							LightingConfig.ReflectionsCubemap activeReflectionsCubemap = enumerator.Current;
							if (activeReflectionsCubemap.environmentID == this._lightingMap.ActiveLightingEnvironmentID)
							{
								cubemapFound = true;
								ObjectReferenceParameter objectReferenceParameter = ScriptableObject.CreateInstance<ObjectReferenceParameter>();
								objectReferenceParameter.Init(this._cubemapArray, LightingRig.kReflectionCubemapGlobalID);
								// Destroys the parameter from an earlier call before replacing it,
								// so each call keeps only one live parameter object.
								if (this._reflectionCubemapParameter != null)
								{
									UnityEngine.Object.Destroy(this._reflectionCubemapParameter);
								}
								this._reflectionCubemapParameter = objectReferenceParameter;
								Physics.SyncTransforms();
								foreach (Volume injectedVolume in this._injectedVolumes)
								{
									CubemapCapturePostProcessingInjection[] injections = new CubemapCapturePostProcessingInjection[]
									{
										injectedVolume.GetComponent<CubemapCapturePostProcessingInjection>()
									};
									foreach (CubemapCapturePostProcessingInjection cubemapCapturePostProcessingInjection in injections)
									{
										cubemapCapturePostProcessingInjection.ShaderParameter = objectReferenceParameter;
									}
								}
								volume = RenderDynamicObjects.OverrideReflectionProbeCoonfig.LightingVolume;
							}
						}
					}
					if (!cubemapFound)
					{
						Debug.LogError("ReflectionsCubemap Info not found in Array.");
					}
				}
			}
			else
			{
				volume = this.LightingVolume;
			}
			if (volume != null)
			{
				PlatformSystems.Volume = volume;
			}
			else
			{
				PlatformSystems.Volume = this.LightingVolume;
			}
			PlatformSystems.OverrideVolumeFunction = false;
			PlatformSystems.OverrideReflectionsOCIO = false;
		}

		/// <summary>
		/// Override environments take their skybox from the override config's material handle; all
		/// others use this rig's own skybox handle.
		/// </summary>
		private void PushLightingRenderSettings()
		{
			LightingMap lightingMap = this._lightingMap;
			if (lightingMap != null && lightingMap.ActiveLightingEnvironmentID >= LightingRig.kCubemapCaptureLightingCount)
			{
				RenderDynamicObjects.OverrideReflectionProbeCoonfig.SkyboxMaterialAsyncOperationHandle.Completed += this.SetLightingRenderSettings;
				return;
			}
			this._skyboxMaterialAsyncOperationHandle.Completed += this.SetLightingRenderSettings;
		}

		/// <summary>
		/// A null result leaves the skybox unchanged. DynamicGI.UpdateEnvironment refreshes ambient
		/// lighting from the new skybox.
		/// </summary>
		private void SetLightingRenderSettings(AsyncOperationHandle<Material> asyncOperationHandle)
		{
			if (asyncOperationHandle.Result != null)
			{
				RenderSettings.skybox = asyncOperationHandle.Result;
				DynamicGI.UpdateEnvironment();
			}
		}

		/// <summary>
		/// Colour temperature is the tint times directional intensity plus ambient. A tint of (1,
		/// 0.9, 0.8), intensity 2 and ambient 0.1 give (2.1, 1.9, 1.7). The override branch uses
		/// the exterior light's colour (white if none) with the override environment, then applies
		/// the haunted pitch. Falloff packs 1 / range, 4 / (360 - spot angle) and the inner angle.
		/// </summary>
		private void PushLightingRigVariablesToShader()
		{
			Color colorTemperature = this._lightingManagerConfig.LTCGI_AdditionalLightColorTemperature * this._lightingConfig.DirectionalLight.intensity + this._lightingConfig.EnvironmentLighting.ambientLight;
			if (this._lightingMap != null)
			{
				if (this._lightingMap.ActiveLightingEnvironmentID >= LightingRig.kCubemapCaptureLightingCount)
				{
					LightingEnvironmentConfig environmentConfig = RenderDynamicObjects.OverrideReflectionProbeCoonfig.LightingEnvironmentConfig;
					Light exteriorLight = this._exteriorLight;
					Color exteriorColorTemperature = ((exteriorLight != null) ? exteriorLight.color : Color.white) * environmentConfig.DirectionalLight.intensity + environmentConfig.EnvironmentLighting.ambientLight;
					Shader.SetGlobalVector("_LTCGIColorTemperature", new Vector4(exteriorColorTemperature.r, exteriorColorTemperature.g, exteriorColorTemperature.b, 0f));
					Shader.SetGlobalVector("_LTCGIExteriorFalloff", new Vector4(1f / environmentConfig.DirectionalLight.range, 4f / (360f - environmentConfig.DirectionalLight.spotAngle), environmentConfig.DirectionalLight.innerSpotAngle, 0f));
					Shader.SetGlobalColor("_LTCGIAmbientLightColor", environmentConfig.EnvironmentLighting.ambientLight);
					this.PushHauntedRoomLightingVariables();
					return;
				}
				Shader.SetGlobalVector("_LTCGIColorTemperature", new Vector4(colorTemperature.r, colorTemperature.g, colorTemperature.b, 0f));
				Shader.SetGlobalVector("_LTCGIExteriorFalloff", new Vector4(1f / this._lightingConfig.DirectionalLight.range, 4f / (360f - this._lightingConfig.DirectionalLight.spotAngle), this._lightingConfig.DirectionalLight.innerSpotAngle, 0f));
				Shader.SetGlobalColor("_LTCGIAmbientLightColor", this._lightingConfig.EnvironmentLighting.ambientLight);
				return;
			}
			else
			{
				Shader.SetGlobalVector("_LTCGIColorTemperature", new Vector4(colorTemperature.r, colorTemperature.g, colorTemperature.b, 0f));
				Shader.SetGlobalVector("_LTCGIExteriorFalloff", new Vector4(1f / this._lightingConfig.DirectionalLight.range, 4f / (360f - this._lightingConfig.DirectionalLight.spotAngle), this._lightingConfig.DirectionalLight.innerSpotAngle, 0f));
				Shader.SetGlobalColor("_LTCGIAmbientLightColor", this._lightingConfig.EnvironmentLighting.ambientLight);
				return;
			}
		}

		private void PushHauntedRoomLightingVariables()
		{
			// Pitches the exterior light between 30 and 60 degrees from the curve at time times
			// speed. Mathf.Lerp clamps the curve value to 0 to 1, so 0.5 gives 45 degrees.
			this._exteriorLight.transform.localEulerAngles = new Vector3(Mathf.Lerp(30f, 60f, this._lightingConfig.LightPhase.Evaluate(Time.time * this._lightingConfig.LightPhaseSpeed)), 0f, 0f);
		}

		private readonly LightingManagerConfig _lightingManagerConfig;

		private readonly LightingConfig _lightingConfig;

		private readonly ILightingRigController _rigController;

		private readonly HBAORenderFeature _ambientOcclusionFeature;

		private readonly Light _exteriorLight;

		private readonly Light _interiorLight;

		private readonly UniversalAdditionalLightData _exteriorLightData;

		private readonly UniversalAdditionalLightData _interiorLightData;

		private CubemapArray _cubemapArray;

		private CubemapArray _defaultCubemapArray;

		private ObjectReferenceParameter _reflectionCubemapParameter;

		public static int kCubemapSize = 256;

		private LightingMap _lightingMap;

		private Light _additionalLight;

		/// <summary>
		/// Cubemap loads not yet placed, each with the environment slot it will fill.
		/// </summary>
		private List<LightingRig.PendingCubemapWork> _pendingCubemapWork;

		private AsyncOperationHandle<Cubemap> _reflectionCubemapLowAsyncOperationHandle;

		private AsyncOperationHandle<Material> _skyboxMaterialAsyncOperationHandle;

		/// <summary>
		/// Pairs a cubemap load with its target environment ID; Dispose releases the load if the
		/// handle is still valid.
		/// </summary>
		private struct PendingCubemapWork : IDisposable
		{
			public void Dispose()
			{
				if (this.Operation.IsValid())
				{
					Addressables.Release<Cubemap>(this.Operation);
				}
			}

			public AsyncOperationHandle<Cubemap> Operation;

			public int EnvironmentID;
		}
	}
}
