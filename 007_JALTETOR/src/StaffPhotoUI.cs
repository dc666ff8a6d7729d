/*
 * Shows a character photo for a job applicant, a character instance or a visitor definition. The
 * photo is set either from a fixed atlased sprite or from a generated photo built from an
 * appearance, a background texture, a prefab and an animator controller. The sprite path keeps an
 * async load handle for the non-polaroid image, and OnRenderCompleted takes an appearance together
 * with its finished render texture. Serialized fade colours and a reveal speed serve the reveal,
 * and CancelPendingPhotoRequest, also reached through Reset, is the call for dropping a pending
 * request.
 */
using I2.Loc;
using BELLENO.Core.Addressables;
using BELLENO.Core.Audio;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;

namespace JALTETOR {
	public class StaffPhotoUI : MonoBehaviour, IStaffPhotoResult {
		[SerializeField]
		private UIButton _button;

		[SerializeField]
		private Image _nonPolaroidImage;

		[SerializeField]
		private GameObject _polaroidRoot;

		[SerializeField]
		private GameObject _nonPolaroidRoot;

		[SerializeField]
		private RawImage _image;

		[SerializeField]
		private Image _fadeImage;

		[SerializeField]
		private Color _hiddenColor;

		[SerializeField]
		private Color _visibleColor;

		[SerializeField]
		private Transform _imageMissing;

		/// <summary> The map marker drawn over the photo; the training screen hides it. </summary>
		[SerializeField]
		private Image _mapGraphic;

		public Image MapGraphic => _mapGraphic;

		[SerializeField]
		private float _revealSpeed;

		private CharacterAppearance _appearance;

		private Texture2D _characterPhotoBackground;

		private AssetReferenceT<GameObject> _prefab;

		private RuntimeAnimatorController _animatorController;

		private Unity.Entities.Entity _selectedEntity;

		/// <summary>
		/// Handle for the asynchronous sprite load that feeds _nonPolaroidImage.
		/// </summary>
		private SpriteAsyncOperationHandle _nonPolaroidImageAsyncOperation;

		/// <summary>
		/// Appearance, CharacterPhotoBackground, Prefab and AnimatorController all return null.
		/// </summary>
		public CharacterAppearance Appearance {
			get {
				return null;
			}
		}

		public Texture2D CharacterPhotoBackground {
			get {
				return null;
			}
		}

		public AssetReferenceT<GameObject> Prefab {
			get {
				return null;
			}
		}

		public RuntimeAnimatorController AnimatorController {
			get {
				return null;
			}
		}

		private void Awake() {
		}

		private void OnDisable() {
		}

		private void OnDestroy() {
		}

		private void OnClicked() {
		}

		private void OnRenderCompleted(CharacterAppearance appearance, RenderTexture renderTexture) {
		}

		public void Set(JobApplicant applicant) {
		}

		/// <summary>
		/// Forwards to a public Set overload; which one is chosen depends on how StaffInstance
		/// relates to JobApplicant and CharacterInstance.
		/// </summary>
		public void Init(StaffInstance staff) => Set(staff);

		/// <summary> The system the pictured staff members' looks are built with. </summary>
		public StaffCharacterCustomisationSystem CustomisationSystem { get; private set; }

		/// <summary>
		/// Only stores the system in CustomisationSystem, whose setter is private, so this is the
		/// one way to change it from outside the class.
		/// </summary>
		public void Initialize(StaffCharacterCustomisationSystem customisationSystem) => CustomisationSystem = customisationSystem;

		public void Set(CharacterInstance character) {
		}

		/// <summary>
		/// The character definition the photo shows, when it shows a definition rather than a
		/// character.
		/// </summary>
		public CharacterDefinition VisualDefinition { get; private set; }

		/// <summary>
		/// Only stores the definition; this method does not itself change the photo.
		/// </summary>
		public void SetVisualDefinition(CharacterDefinition definition) {
			VisualDefinition = definition;
		}

		public void Set(VisitorDefinition visitorDefinition, CharacterAppearance characterAppearance) {
		}

		/// <summary>
		/// Passes a null appearance to Set, so callers need only the visitor definition.
		/// </summary>
		public void Setup(VisitorDefinition visitorDefinition) => Set(visitorDefinition, null);

		private void Set(JobApplicant jobApplicant, AssetReferenceT<GameObject> prefab, RuntimeAnimatorController animatorController) {
		}

		private void Set(CharacterInstance characterInstance, AssetReferenceT<GameObject> prefab, RuntimeAnimatorController animatorController) {
		}

		private void Set(VisitorDefinition visitorDefinition, CharacterAppearance characterAppearance, AssetReferenceT<GameObject> prefab, RuntimeAnimatorController animatorController) {
		}

		private void SetWithFixedPhoto(AssetReferenceAtlasedSprite sprite) {
		}

		private void SetWithGeneratedPhoto(CharacterAppearance appearance, Texture2D characterPhotoBackground, AssetReferenceT<GameObject> prefab, RuntimeAnimatorController animatorController) {
		}

		private void Update() {
		}

		public void CancelPendingPhotoRequest() {
		}

		/// <summary>
		/// Unity also calls Reset in the editor when the component is added or reset from the
		/// Inspector, so this cancel runs then too.
		/// </summary>
		public void Reset() => CancelPendingPhotoRequest();

		/// <summary> Starts and stops the animated pose of the pictured character. </summary>
		public void SetAnimatedParameter() {
		}

		public void ClearAnimatedParameter() {
		}
	}
}
