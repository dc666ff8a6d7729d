/*
 * Runs a loading page. Show fetches a localized title, subtitle and body and fills the text
 * fields. It then plays the page animator's Show trigger and, once that state is reached, decides
 * from the save-load state on the state stack whether interactables accept input. OnLoadStarted
 * and OnLoadComplete drive the icon animator and build a fade of the background and canvas group,
 * while Hide, ForceHide and OnHideComplete undo the fade. Loaded sprites, their operation handles
 * and derived textures belong to this screen and are freed in OnDestroy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BELLENO;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;
using TMPro;

namespace JALTETOR
{
    public partial class JALTETORLoadingScreen : LoadingScreen
    {
        /// <summary>
        /// Keeps the background's inspector RGB and fixes only the alpha, so (0.2, 0.2, 0.2, 0.6)
        /// becomes a transparent (0.2, 0.2, 0.2, 0) and an opaque (0.2, 0.2, 0.2, 1);
        /// OnLoadComplete fades between them, so Awake must run first.
        /// </summary>
        private void Awake()
        {
            _transparentColor = _background.color;
            _transparentColor.a = 0f;
            _fullColor = _background.color;
            _fullColor.a = 1f;
        }

        /// <summary>
        /// Puts the screen straight into its hidden visual state with no Hide animation, the same
        /// reset OnHideComplete does after an animated hide.
        /// </summary>
        public override void ForceHide()
        {
            if (_iconAnimator != null)
            {
                _iconAnimator.enabled = false;
            }
            _fade.alpha = 0f;
            _fade.gameObject.SetActive(false);
        }

        /// <summary>
        /// Because of Conditional("DEBUG"), calls to this method are removed from builds that lack
        /// the DEBUG symbol, so the triple-speed page animation exists only in those builds.
        /// </summary>
        [System.Diagnostics.Conditional("DEBUG")]
        private void SetPageAnimationSpeedForFastLoadingSpeed()
        {
            if (_fastLoadingSpeed)
            {
                _pageAnimator.SetFloat("Animation Speed", 3f);
            }
        }

        /// <summary>
        /// Only fires the Hide trigger; the fade and icon reset happen later in OnHideComplete.
        /// </summary>
        public override void Hide()
        {
            _pageAnimator.SetTrigger("Hide");
            this.SetPageAnimationSpeedForFastLoadingSpeed();
        }

        public override IEnumerator Show(GameModeConfig gameModeConfig = null)
        {
            if (gameModeConfig != null)
            {
                // A LevelConfig ends the coroutine at once, so the page is neither filled nor
                // shown; any other config, or none, takes the normal path.
                LevelConfig levelConfig = (object)gameModeConfig as LevelConfig;
                if (levelConfig != null)
                {
                    yield break;
                }
            }
            // All three keys are resolved through the tour manager's string provider before any
            // visual setup starts.
            string titleKey = "JALTETOR_Title_RuleStreet_10A_Gl023_010_i18n";
            string subTitleKey = "JALTETOR_Subtitle_RuleStreet_10A_Gl023_010_i18n";
            string bodyKey = "JALTETOR_Body_RuleStreet_10A_Gl023_010_i18n";
            string subTitle = ToursManager.ResourceStringProvider.GetString(subTitleKey);
            string body = ToursManager.ResourceStringProvider.GetString(bodyKey);
            string title = ToursManager.ResourceStringProvider.GetString(titleKey);
            // Both references are null here, so SetupVisuals skips both asset loads and only
            // assigns the three texts.
            AssetReferenceT<Sprite> backgroundRef = null;
            AssetReferenceT<Sprite> focusImageRef = null;
            // Content is set before ShowInternal activates the object and plays Show, so the page
            // appears with its texts in place.
            yield return SetupVisuals(title, subTitle, body, backgroundRef, focusImageRef);
            yield return ShowInternal();
            yield break;
        }

        private IEnumerator SetupVisuals(string title, string subTitle, string body, AssetReferenceT<Sprite> backgroundRef, AssetReferenceT<Sprite> focusImageRef)
        {
            // Each load registers its Completed callback and then yields on the handle, so the
            // sprite is assigned before the texts are set; the handles stay in fields so OnDestroy
            // can release them.
            if (backgroundRef != null)
            {
                _backgroundOpHandle = backgroundRef.LoadAssetAsync<UnityEngine.Object>();
                _backgroundOpHandle.Completed += OnBackgroundLoaded;
                yield return _backgroundOpHandle;
            }
            if (focusImageRef != null)
            {
                _focusImageOpHandle = focusImageRef.LoadAssetAsync<UnityEngine.Object>();
                _focusImageOpHandle.Completed += OnFocusImageLoaded;
                yield return _focusImageOpHandle;
            }
            _title.text = title;
            _subtitle.text = subTitle;
            _body.text = body;
            yield break;
        }

        private IEnumerator ShowInternal()
        {
            base.gameObject.SetActive(true);
            // Input stays allowed when there is no global state or its target stack is empty; only
            // a load state whose mode is not NewGame blocks it.
            bool allowInput = true;
            if (GlobalState.Current != null)
            {
                List<BELLENO.Core.StateManager> targetStack = GlobalState.Current.stateMachine.CurrentState.GetTargetStack(false);
                if (targetStack.Count > 0)
                {
                    // Starts from the base class's LoadState, which is replaced by the first
                    // StateSaveSystemLoadState the search below finds.
                    SaveSystemLoadState loadingState = LoadState;
                    bool found = false;
                    // Walks managers from the last stack entry backwards and scans each one's
                    // current target stack in order; the found flag stops the outer loop after the
                    // inner break. With managers [A, B] and a load state only under A, B is
                    // scanned first and then A supplies the match.
                    for (int i = targetStack.Count - 1; i >= 0 && !found; i--)
                    {
                        foreach (BELLENO.Core.StateMachine.State state in targetStack[i].CurrentState.GetTargetStack(false))
                        {
                            StateSaveSystemLoadState saveSystemState = state as StateSaveSystemLoadState;
                            if (saveSystemState != null)
                            {
                                loadingState = saveSystemState;
                                found = true;
                                break;
                            }
                        }
                    }
                    // A load context in NewGame mode, or no load state at all, gives true; any
                    // other load mode gives false.
                    allowInput = (loadingState == null || loadingState.Context.Mode == SaveSystemLoadState.LoadMode.NewGame);
                }
            }
            _pageAnimator.SetTrigger("Show");
            this.SetPageAnimationSpeedForFastLoadingSpeed();
            // Polls every frame until layer 0 of the page animator is in a state named Show, so
            // the input flag is set only after that; if the state never becomes current, the
            // coroutine keeps waiting.
            while (!_pageAnimator.GetCurrentAnimatorStateInfo(0).IsName("Show"))
            {
                yield return null;
            }
            // isAllowingInput is a static field, so the value is shared through SimpleInteractable
            // rather than stored on this screen.
            SimpleInteractable.isAllowingInput = allowInput;
            yield break;
        }

        /// <summary>
        /// Clears the LoadingComplete flag that OnLoadComplete sets, so each load begins with it
        /// false.
        /// </summary>
        public override void OnLoadStarted()
        {
            _iconAnimator.SetBool("LoadingComplete", false);
        }

        /// <summary>
        /// Re-enables the icon animator, which ForceHide and OnHideComplete disable, and activates
        /// the fade group before building the fade.
        /// </summary>
        public override void OnLoadComplete()
        {
            _iconAnimator.SetBool("LoadingComplete", true);
            _iconAnimator.enabled = true;
            _fade.gameObject.SetActive(true);
            UnityEngine.Color fromColor = _transparentColor;
            UnityEngine.Color toColor = _fullColor;
            // The callback lerps the background from the transparent to the opaque colour and uses
            // the same blend value as the fade group's alpha; the null checks cover a callback
            // that arrives after these components have been destroyed.
            TweenRoutineSmoothStep fadeTween = new TweenRoutineSmoothStep(delegate (float blend)
            {
                if (_background != null)
                {
                    _background.color = BELLENO.Extensions.ColorExtensions.Lerp(fromColor, toColor, blend);
                }
                if (_fade != null)
                {
                    _fade.alpha = blend;
                }
            }, BELLENOHardCodedTimings.DURATION_FAST);
        }

        /// <summary>
        /// Recomputes the navigation aid's element order once showing has completed.
        /// </summary>
        public override void OnShowComplete()
        {
            _navAid.CalculateElementOrder();
        }

        /// <summary>
        /// Disables the icon animator and hides the fade group at alpha 0; OnLoadComplete turns
        /// both back on for the next load.
        /// </summary>
        public override void OnHideComplete()
        {
            if (_iconAnimator != null)
            {
                _iconAnimator.enabled = false;
            }
            _fade.alpha = 0f;
            _fade.gameObject.SetActive(false);
        }

        /// <summary>
        /// IsValid guards both handles, because a field whose load never ran still holds a default
        /// handle and must not be released. The derived textures are separate objects and are
        /// destroyed here explicitly.
        /// </summary>
        private void OnDestroy()
        {
            if (_backgroundOpHandle.IsValid())
            {
                _backgroundOpHandle.Release();
            }
            if (_focusImageOpHandle.IsValid())
            {
                _focusImageOpHandle.Release();
            }
            if (_focusTexture != null)
            {
                Destroy(_focusTexture);
            }
            if (_backgroundTexture != null)
            {
                Destroy(_backgroundTexture);
            }
        }

        /// <summary>
        /// Computes animator parameter hashes once per type for the Hide, Show, Hidden and
        /// LoadingComplete names.
        /// </summary>
        static JALTETORLoadingScreen()
        {
            HideParam = Animator.StringToHash("Hide");
            ShowParam = Animator.StringToHash("Show");
            HiddenParam = Animator.StringToHash("Hidden");
            LoadCompleteParam = Animator.StringToHash("LoadingComplete");
        }

        /// <summary>
        /// Runs when the background load completes; each as cast yields null when the loaded object
        /// is not of that type, and the previously held texture is destroyed before its field is
        /// overwritten.
        /// </summary>
        private void OnBackgroundLoaded(AsyncOperationHandle<UnityEngine.Object> handle)
        {
            if (_background != null)
            {
                _background.sprite = (handle.Result as Sprite);
            }
            if (_focusTexture != null)
            {
                Destroy(_focusTexture);
            }
            _focusTexture = (handle.Result as Texture2D);
        }

        /// <summary>
        /// Runs when the focus image load completes; it destroys the previous texture before
        /// replacing it and builds a new texture only from a non-null sprite.
        /// </summary>
        private void OnFocusImageLoaded(AsyncOperationHandle<UnityEngine.Object> handle)
        {
            Sprite sprite = handle.Result as Sprite;
            if (_focusImage != null)
            {
                _focusImage.sprite = sprite;
            }
            if (_backgroundTexture != null)
            {
                Destroy(_backgroundTexture);
            }
            if (sprite != null)
            {
                _backgroundTexture = TextureExtensions.TextureFromSprite(sprite, true);
            }
        }

        private static readonly int HideParam;

        private static readonly int ShowParam;

        private static readonly int HiddenParam;

        private static readonly int LoadCompleteParam;

        [SerializeField]
        private Animator _pageAnimator;

        /// <summary> Debug option: plays the page animations at triple speed. </summary>
        [SerializeField]
        private bool _fastLoadingSpeed;

        [SerializeField]
        private Animator _iconAnimator;

        [SerializeField]
        private Image _background;

        [SerializeField]
        private Image _focusImage;

        [SerializeField]
        private TMP_Text _title;

        [SerializeField]
        private TMP_Text _subtitle;

        [SerializeField]
        private TMP_Text _body;

        [SerializeField]
        private CanvasGroup _fade;

        /// <summary>
        /// Holds the default value until a load starts; OnDestroy checks IsValid before releasing
        /// it.
        /// </summary>
        private AsyncOperationHandle<UnityEngine.Object> _backgroundOpHandle;

        private AsyncOperationHandle<UnityEngine.Object> _focusImageOpHandle;

        /// <summary>
        /// Textures owned by this screen, destroyed when replaced or in OnDestroy.
        /// </summary>
        private Texture2D _focusTexture;

        private Texture2D _backgroundTexture;

        /// <summary>
        /// Alpha-0 and alpha-1 copies of the background colour, filled in Awake and used as the
        /// fade's endpoints.
        /// </summary>
        private UnityEngine.Color _transparentColor;

        private UnityEngine.Color _fullColor;
    }
}
