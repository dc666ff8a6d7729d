/*
 * Declares two UI widget classes and the pair of types behind the frontend 3D scene.
 * WidgetTrainingScheduled and WidgetUpgrade add inspector-assigned text, transform and bar
 * references to their widget base types, and override Destroy; WidgetUpgrade also overrides
 * Refresh. FrontendScene is a MonoBehaviour that holds scene-authored lighting, skybox, camera and
 * drift settings, plus two serialized lists of CameraShot values. FrontendSceneManager derives
 * from MustCallDestroy and implements ILightingRigController. It keeps a FrontendScene in
 * _sceneComponent, an Addressables scene operation, two Light and additional-data pairs, and
 * camera state. Its initialise methods return IEnumerator, so callers can run them as Unity
 * coroutines.
 */
namespace JALTETOR {
	// Namespace: JALTETOR
	[Il2CppDummyDll.TokenAttribute(Token = "0x2001893")]
	public class WidgetTrainingScheduled : Widget {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E2")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC8")]
		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textCount;

		// Methods

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007036")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF67DB0", Offset = "0xF667B0", VA = "0x180F67DB0")]
		public void Set() { }

		/// <summary>
		/// Overload of Set that takes a TimetableWidgetData: C# overload resolution picks this one
		/// whenever such an argument is passed, and the parameterless Set otherwise.
		/// </summary>
		public void Set(TimetableWidgetData data) { }

		/// <summary>
		/// Overrides the Widget base Destroy, so a call made through a Widget reference dispatches
		/// to this implementation.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007037")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "63")]
		public override void Destroy() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007038")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF51840", Offset = "0xF50240", VA = "0x180F51840")]
		public WidgetTrainingScheduled() { }
	}

	/// <summary>
	/// Derives from WidgetUpdate rather than Widget and is the only class here that overrides
	/// Refresh; Set takes a GameItemInstance, the same type as the _item field.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x2001894")]
	public class WidgetUpgrade : WidgetUpdate {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E3")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xC8")]
		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textUpgradeName;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E4")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD0")]
		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textStaffName;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E5")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD8")]
		[UnityEngine.SerializeField]
		private TMPro.TMP_Text _textDays;
		/// <summary>
		/// Two separate Transforms, both filled from the inspector because of SerializeField, so a
		/// scene can point them at different hierarchy nodes.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E6")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE0")]
		[UnityEngine.SerializeField]
		private UnityEngine.Transform _rootStaffNeeded;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E7")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE8")]
		[UnityEngine.SerializeField]
		private UnityEngine.Transform _rootStaffAssigned;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E8")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF0")]
		[UnityEngine.SerializeField]
		private WidgetBar _barProgress;
		/// <summary>
		/// Private and without SerializeField, so Unity does not serialize this field or
		/// _formatDaysHelper: both start as null and hold only what code assigns at runtime.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064E9")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF8")]
		private GameItemInstance _item;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064EA")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x100")]
		private FormatDaysHelper _formatDaysHelper;

		// Methods

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007039")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF67EB0", Offset = "0xF668B0", VA = "0x180F67EB0")]
		public void Set(GameItemInstance item) { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600703A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF52EA0", Offset = "0xF518A0", VA = "0x180F52EA0", Slot = "63")]
		public override void Destroy() { }

		/// <summary>
		/// Override in the WidgetUpdate chain; code holding a WidgetUpdate reference reaches this
		/// implementation through virtual dispatch.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x600703B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF67F20", Offset = "0xF66920", VA = "0x180F67F20", Slot = "66")]
		public override void Refresh() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600703C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xF68570", Offset = "0xF66F70", VA = "0x180F68570")]
		public WidgetUpgrade() { }
	}

	/// <summary>
	/// Its public fields and SerializeField lists are Unity-serialized, so their values are
	/// authored in the inspector. FrontendSceneManager keeps a reference of this type in
	/// _sceneComponent.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x2001895")]
	public class FrontendScene : UnityEngine.MonoBehaviour {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064EB")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		public LightingConfig LightingConfig;
		/// <summary>
		/// The field has the same name as its type, which C# allows; in member-access contexts the
		/// identifier can resolve to either the field or the type.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064EC")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		public UnityEngine.Material SkyboxMaterial;
		/// <summary>
		/// Same name-as-type pattern as LightingConfig. The type is written fully qualified as
		/// UnityEngine.Camera.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064ED")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		public UnityEngine.Camera Camera;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064EE")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
		[UnityEngine.SerializeField]
		private System.Collections.Generic.List<FrontendScene.CameraShot> CameraShots;
		/// <summary>
		/// Second list with the same element type, serialized separately, so it can hold a
		/// different set and order of shots.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064EF")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		[UnityEngine.SerializeField]
		private System.Collections.Generic.List<FrontendScene.CameraShot> CameraShots_Switch;
		/// <summary>
		/// The three drift values are plain floats set in the inspector with no range check here,
		/// so zero or negative values are kept as entered.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064F0")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		public float CameraDriftStrength;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064F1")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x44")]
		public float CameraDriftSpeed;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064F2")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		public float CameraDriftRotationalStrength;

		// Properties
		[Il2CppDummyDll.TokenAttribute(Token = "0x17001243")]
		public System.Collections.Generic.List<FrontendScene.CameraShot> CameraShotsList {
			[Il2CppDummyDll.TokenAttribute(Token = "0x600703D")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7B6E80", Offset = "0x7B5880", VA = "0x1807B6E80")]
			get => default;
		}

		// Methods

		[Il2CppDummyDll.TokenAttribute(Token = "0x600703E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9020", Offset = "0xAA7A20", VA = "0x180AA9020")]
		public int GetCameraShotCount() { return default; }

		/// <summary>
		/// CameraShot is a struct, so the returned value is a copy: changing its fields does not
		/// change the entry stored in the list, although its Transform still refers to the same
		/// scene object.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x600703F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9140", Offset = "0xAA7B40", VA = "0x180AA9140")]
		public FrontendScene.CameraShot GetCameraShot(int index) { return default; }

		/// <summary>
		/// Private; it takes a ContentPack, the same type each CameraShot stores in its ContentPack
		/// field, and returns a whole list of shots.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007040")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA92F0", Offset = "0xAA7CF0", VA = "0x180AA92F0")]
		private System.Collections.Generic.List<FrontendScene.CameraShot> GetCameraShotsListForContentPack(SeasonalContentManager.ContentPack contentPack) { return default; }

		// Nested Types
		[System.Serializable]
		[Il2CppDummyDll.TokenAttribute(Token = "0x2001896")]
		public struct CameraShot {
			// Fields
			[Il2CppDummyDll.TokenAttribute(Token = "0x40064F3")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
			public UnityEngine.Transform Transform;
			/// <summary>
			/// VolumeProfile is the asset that holds volume overrides, not a Volume component;
			/// several shots can share one profile.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x40064F4")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x8")]
			public UnityEngine.Rendering.VolumeProfile PostProcessVolume;
			[Il2CppDummyDll.TokenAttribute(Token = "0x40064F5")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
			public float ShadowDistance;
			/// <summary>
			/// Recorded offset jumps from 0x10 to 0x18 because the 4-byte ShadowDistance is
			/// followed by padding that puts this reference on an 8-byte boundary. An
			/// AssetReferenceSprite is an Addressables reference, not a loaded Sprite: it has to be
			/// loaded through Addressables before use and released afterwards.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x40064F6")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
			public UnityEngine.AddressableAssets.AssetReferenceSprite ImagePreviewRef;
			/// <summary>
			/// Same type as the parameter of GetCameraShotsListForContentPack.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x40064F7")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
			public SeasonalContentManager.ContentPack ContentPack;
		}
	}

	/// <summary>
	/// Links an Addressables scene operation (_scene), the FrontendScene component
	/// (_sceneComponent), exterior and interior lights, and camera animation state in one object.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x2001897")]
	public class FrontendSceneManager : BELLENO.Core.Utils.MustCallDestroy, ILightingRigController {
		// Fields
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064F8")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
		private UnityEngine.CubemapArray _cubemapArray;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064F9")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		private UnityEngine.Light _exteriorLight;
		/// <summary>
		/// In URP, UniversalAdditionalLightData sits on the same GameObject as its Light and
		/// carries per-light settings that UnityEngine.Light lacks; the interior pair below follows
		/// the same pattern.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FA")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		private UnityEngine.Rendering.Universal.UniversalAdditionalLightData _exteriorLightData;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FB")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
		private UnityEngine.Light _interiorLight;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FC")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		private UnityEngine.Rendering.Universal.UniversalAdditionalLightData _interiorLightData;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FD")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		private FrontendScene _sceneComponent;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FE")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		private BELLENO.Core.Addressables.IAddressablesSceneOperation _scene;
		[Il2CppDummyDll.TokenAttribute(Token = "0x40064FF")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		private bool _sceneInitialised;
		/// <summary>
		/// The bool at 0x50 is followed by this int at 0x54, leaving three padding bytes so the int
		/// is 4-byte aligned.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006500")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x54")]
		private int _cameraIndex;
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006501")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
		private UnityEngine.Vector3 _cameraStartPosition;
		/// <summary>
		/// _cameraStartPosition is a Vector3 of three 4-byte floats at 0x58, so it spans 0x58 + 0xC
		/// = 0x64, where this float begins.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4006502")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x64")]
		private float _elapsedTime;

		// Properties
		[Il2CppDummyDll.TokenAttribute(Token = "0x17001244")]
		public bool IsLoaded {
			[Il2CppDummyDll.TokenAttribute(Token = "0x6007042")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x868A10", Offset = "0x867410", VA = "0x180868A10")]
			get => default;
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x17001245")]
		public UnityEngine.AddressableAssets.AssetReferenceSprite PreviewSpriteRef {
			// Same AssetReferenceSprite type as CameraShot.ImagePreviewRef, so what callers get is
			// a reference that still needs an Addressables load.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6007043")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9650", Offset = "0xAA8050", VA = "0x180AA9650")]
			get => default;
		}

		// Methods

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007045")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA97A0", Offset = "0xAA81A0", VA = "0x180AA97A0")]
		public System.Collections.IEnumerator InitialiseCameraScene() { return default; }

		/// <summary>
		/// Like InitialiseCameraScene above, it returns an IEnumerator, so a caller can pass it to
		/// StartCoroutine or yield it from another coroutine and let it continue across frames.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007046")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9830", Offset = "0xAA8230", VA = "0x180AA9830")]
		public System.Collections.IEnumerator Initialise() { return default; }

		/// <summary>
		/// Public and parameterless, while SetCameraShot(int) below is private, so code outside
		/// this class cannot choose a shot index directly.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007047")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA98C0", Offset = "0xAA82C0", VA = "0x180AA98C0")]
		public void SetupCameraShot() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007048")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA98E0", Offset = "0xAA82E0", VA = "0x180AA98E0", Slot = "5")]
		public override void Destroy() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007049")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9C80", Offset = "0xAA8680", VA = "0x180AA9C80")]
		public void Update() { }

		/// <summary>
		/// Private, so it is called only from inside this class.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x600704A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAA9E80", Offset = "0xAA8880", VA = "0x180AA9E80")]
		private void UpdateCameraWobble() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600704B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAA1B0", Offset = "0xAA8BB0", VA = "0x180AAA1B0")]
		private void SetCameraShot(int index) { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600704C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAA610", Offset = "0xAA9010", VA = "0x180AAA610")]
		public void RefreshAntiAliasingSettings() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600704D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAA920", Offset = "0xAA9320", VA = "0x180AAA920")]
		public void ShowScene() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x600704E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAAAA0", Offset = "0xAA94A0", VA = "0x180AAAAA0")]
		public void HideScene() { }

		[Il2CppDummyDll.TokenAttribute(Token = "0x17001246")]
		public BELLENO.Core.Rendering.Camera.CameraLogic CameraLogic {
			[Il2CppDummyDll.TokenAttribute(Token = "0x600704F")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x95DDE0", Offset = "0x95C7E0", VA = "0x18095DDE0", Slot = "6")]
			get => default;
		}

		/// <summary>
		/// IEnumerable exposes no count of its own; GetRoomDefinitionsCount returns an int
		/// alongside it.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007050")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x95DDE0", Offset = "0x95C7E0", VA = "0x18095DDE0", Slot = "7")]
		public System.Collections.Generic.IEnumerable<RoomDefinition> GetRoomDefinitions() { return default; }

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007051")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x95DDE0", Offset = "0x95C7E0", VA = "0x18095DDE0", Slot = "8")]
		public int GetRoomDefinitionsCount() { return default; }

		/// <summary>
		/// Returns a LightingEnvironmentConfig, a different type from the LightingConfig field on
		/// FrontendScene.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6007052")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAAC20", Offset = "0xAA9620", VA = "0x180AAAC20", Slot = "9")]
		public LightingEnvironmentConfig GetExteriorLightingConfig() { return default; }

		[Il2CppDummyDll.TokenAttribute(Token = "0x6007053")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xAAAEA0", Offset = "0xAA98A0", VA = "0x180AAAEA0")]
		private void UpdateDoF() { }

		/// <summary>
		/// Read-only: neither this property nor ForceDisableAO has a setter, so callers can only
		/// read them.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x17001247")]
		public bool RequiresLightingMap {
			[Il2CppDummyDll.TokenAttribute(Token = "0x6007054")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "10")]
			get => default;
		}

		[Il2CppDummyDll.TokenAttribute(Token = "0x17001248")]
		public bool ForceDisableAO {
			[Il2CppDummyDll.TokenAttribute(Token = "0x6007055")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "11")]
			get => default;
		}
	}
}
