/*
 * Owns the one current lighting rig and hands out lighting settings read from its manager config.
 * CreateLightingRig builds a rig by filling its lighting map from the campus manager's state and
 * then building its cubemap array. ActivateLightingRig makes a rig current and deactivates the
 * previous one. Update forwards each frame to the current rig, Destroy tears that rig down before
 * the base teardown, and Initialise stores the fallback level lighting.
 */
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.Rendering.Universal;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	public class LightingManager : MustCallDestroy
	{
		public LightingEnvironmentConfig ClosedRoomLightingEnvironment
		{
			get
			{
				return this._lightingManagerConfig.ClosedRoomLightingEnvironment;
			}
		}

		public LightingEnvironmentConfig HauntedRoomLightingEnvironment
		{
			get
			{
				return this._lightingManagerConfig.HauntedRoomLightingEnvironment;
			}
		}

		public AnimationCurve HauntedRoomLightingPhase
		{
			get
			{
				return this._lightingManagerConfig.HauntedRoomLightingCurve;
			}
		}

		public float HauntedRoomLightingPhaseSpeed
		{
			get
			{
				return this._lightingManagerConfig.HauntedRoomLightSpeed;
			}
		}

		public LightingEnvironmentConfig ClosedRoomExteriorLightingEnvironment
		{
			get
			{
				return this._lightingManagerConfig.ClosedRoomExteriorLightingEnvironment;
			}
		}

		/// <summary>
		/// Only the current rig is tracked here, so rigs from CreateLightingRig that were never
		/// activated are not destroyed by this call.
		/// </summary>
		public override void Destroy()
		{
			if (this._activeLightingRig != null)
			{
				this._activeLightingRig.Destroy();
				this._activeLightingRig = null;
			}
			base.Destroy();
		}

		/// <summary>
		/// The map is built before the cubemaps, from the campus state at call time. The returned
		/// rig is not current until it is passed to ActivateLightingRig.
		/// </summary>
		public LightingRig CreateLightingRig(LightingConfig config, ILightingRigController rigController)
		{
			LightingRig lightingRig = new LightingRig(this._lightingManagerConfig, config, rigController);
			lightingRig.BuildLightingMap(BaseSingleton<CampusManager>.Instance.State);
			lightingRig.BuildCubemapArray();
			return lightingRig;
		}

		public void DestroyLightingRig(LightingRig lightingRig)
		{
			// The reference is cleared before destroying, so Update and a later activation never
			// reach a destroyed rig.
			if (this._activeLightingRig == lightingRig)
			{
				this._activeLightingRig = null;
			}
			lightingRig.Destroy();
		}

		public void ActivateLightingRig(LightingRig lightingRig)
		{
			// Passing the rig that is already current does nothing, so Activate is not run twice
			// on it.
			if (lightingRig != this._activeLightingRig)
			{
				if (this._activeLightingRig != null)
				{
					this._activeLightingRig.Deactivate();
				}
				this._activeLightingRig = lightingRig;
				lightingRig.Activate();
			}
		}

		/// <summary>
		/// The lighting used where a level gives none.
		/// </summary>
		public LightingConfig DefaultLightingConfig { get; private set; }

		public void Initialise(LightingConfig defaultLightingConfig)
		{
			this.DefaultLightingConfig = defaultLightingConfig;
		}

		public void Update()
		{
			this.Debug_CycleKeywords();
			if (this._activeLightingRig != null)
			{
				// Passing false lets the rig swap in the camera view's closed-room lighting.
				this._activeLightingRig.Update(false);
			}
		}

		private void Debug_CycleKeywords()
		{
		}

		private LightingRig _activeLightingRig;

		public static bool EnableFog;

		public static bool EnableCeilingLights = true;

		/// <summary>
		/// LightingMap adds this to environment IDs when writing texels. For example, environment 3
		/// is stored as 19.
		/// </summary>
		public static int kMaxLightingEnvironmentsSupported = 16;

		public static int kMaxLightingOverrideEnvironments = 32;

		private readonly LightingManagerConfig _lightingManagerConfig;

		private int _keywordIndex;

		private bool _previousDebugPress;
	}
}
