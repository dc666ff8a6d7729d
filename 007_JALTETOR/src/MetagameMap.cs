/*
 * Unity component for the metagame map screen that implements ILightingRigController and keeps
 * serialized references to its canvas, raycaster, UI, pins, light-cone transform and fade overlay.
 * Its expression-bodied properties return fixed values: null for references and the pin
 * dictionary, false for the flags. OpenMap and Unload are coroutines that finish on their first
 * step, with Unload first clearing MapLoaded, while Preload is a plain method that returns null.
 * Setup, the update, input, cursor, pin-selection and show/hide methods have empty bodies, and the
 * lookup methods return null, zero or false.
 */
using System.Collections.Generic;
using I2.Loc;
using JetBrains.Annotations;
using TMPro;
using BELLENO.Core.Rendering;
using BELLENO.Core.Rendering.Camera;
using BELLENO.Core.StateMachine;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

namespace JALTETOR
{
	public partial class MetagameMap : MonoBehaviour, ILightingRigController
	{
		[SerializeField] private Canvas _canvas;
		[SerializeField] private GraphicRaycaster _graphicRaycaster;
		[SerializeField] private MetagameUI _metagameUI;
		[SerializeField] private MetagameMapPin[] _mapPins;
		[SerializeField] private MetagameMapPin _initialPin;
		[SerializeField] private Transform _vfxLightCone;
		[SerializeField] private float _cameraExtentsAroundPins;
		[SerializeField] private CanvasGroup _fadeToBlack;
		[SerializeField] private float _fadeSpeed;
		private StateMachine _stateMachine;
		private CursorConfig _cursorConfig;
		private MetaMapCameraLogic _cameraLogic;
		private MetagameAudioAmbience _audioAmbience;
		private LightingRig _lightingRig;
		private bool _cameraPanning;
		private MetagameMapPin _mouseOverPin;
		private Dictionary<int, MetagameMapPin> _mapPinsDict;
		private bool _openedInitialLevelMenu;
		private bool _virtualCursorEnabled;
		private CursorData _currentCursor;
		private MessageQueueAdvisor _messageQueueAdvisor;
		private float _fadeToBlackAlpha;
		/// <summary>
		/// Static, so one value is shared by every map instance; it starts as true.
		/// </summary>
		public static bool DebugCheckForCutscenes = true;
		public bool ReadyToShow;

		public MetagameUI MetagameUI => null;
		public CameraLogic CameraLogic => null;
		public MetaMapCameraLogic MetamapCameraLogic => null;
		/// <summary>
		/// Returns null rather than the _mapPinsDict field.
		/// </summary>
		public Dictionary<int, MetagameMapPin> MapPinsDictionary => null;
		public bool RequiresLightingMap => false;
		public bool ForceDisableAO => false;
		public bool CanPlayerTriggerLevelLoad => false;
		public StateMachine StateMachine => null;
		public bool IsControllable => false;

		/// <summary>
		/// Whether the map opens as soon as the mode starts.
		/// </summary>
		public bool ShowMapOnStart;

		/// <summary>
		/// The setter is private; in this class, Unload sets it to false.
		/// </summary>
		public bool MapLoaded { get; private set; }

		/// <summary>
		/// The yield break makes this an iterator, so the call only builds the enumerator, and its
		/// first MoveNext returns false.
		/// </summary>
		public System.Collections.IEnumerator OpenMap()
		{
			yield break;
		}

		/// <summary>
		/// The assignment runs on the first MoveNext, not at the call, because the body is an
		/// iterator; a caller that never iterates it leaves MapLoaded unchanged.
		/// </summary>
		public System.Collections.IEnumerator Unload()
		{
			MapLoaded = false;
			yield break;
		}

		/// <summary>
		/// With no yield, this is an ordinary method, so callers receive a null enumerator rather
		/// than an empty one.
		/// </summary>
		public System.Collections.IEnumerator Preload()
		{
			return null;
		}

		public void Setup(MetaMapCameraLogicConfig cameraConfig, CursorConfig cursorConfig, LightingConfig lightingConfig,
			MetagameAudioAmbienceConfig ambienceConfig)
		{
		}

		private void OnPauseMenuClosed(IHUDElement requester)
		{
		}

		public void Destroy()
		{
		}

		public void OnUpdate()
		{
		}

		public void UpdateInput()
		{
		}

		private void OnInputMethodChanged()
		{
		}

		private void InitCursor()
		{
		}

		private void EnableVirtualCursor()
		{
		}

		private void DisableVirtualCursor()
		{
		}

		private void UpdateCursor()
		{
		}

		private void UpdatePins()
		{
		}

		private void SelectCurrentLevel()
		{
		}

		public void ZoomToLevel(int levelID)
		{
		}

		/// <summary>
		/// The public overload takes a level ID and the private one takes a pin; C# picks between
		/// them by argument type.
		/// </summary>
		public void SelectMapPin(int levelID)
		{
		}

		private void SelectMapPin(MetagameMapPin pin)
		{
		}

		/// <summary>
		/// Returns null, so callers get no pin.
		/// </summary>
		private MetagameMapPin FindClosestPin()
		{
			return null;
		}

		public void Show(bool fromLevel)
		{
		}

		public void Hide()
		{
		}

		public IEnumerable<RoomDefinition> GetRoomDefinitions()
		{
			return null;
		}

		public int GetRoomDefinitionsCount()
		{
			return 0;
		}

		public LightingEnvironmentConfig GetExteriorLightingConfig()
		{
			return null;
		}

		private void OnLevelStateChanged(int level, LevelUnlockState levelUnlockState)
		{
		}

		private void SetCameraBoundsToMapPinBounds()
		{
		}

		private void OnCameraPan(float amount)
		{
		}

		/// <summary>
		/// Reports false for every level ID.
		/// </summary>
		public bool IsValidPin(int levelId)
		{
			return false;
		}

		private void Debug_CheckForCutscenes()
		{
		}

		private void Debug_ShowMapPins()
		{
		}

		private void Debug_HideMapPins()
		{
		}
	}
}
