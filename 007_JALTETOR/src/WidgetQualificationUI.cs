/*
 * Displays one qualification as an icon, a level text, a progress fill, state roots (locked, ready
 * for training, selected) and a tooltip. It is driven either by a staff member or by a bare icon,
 * level and progress. The staff overload of Set reads the level, progress, lock and training state
 * from the staff and picks which roots show, returning early for a missing DLC, an invalid level
 * or a lock. The stored progress, the level-zero flag and the bound qualification are reused later
 * by the deferred tooltip text, by selection and by the progress override. When the widget is
 * selected, a primary press clears the ping and then refreshes the level and re-applies the
 * training target.
 */
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.EventSystems;
using UnityEngine.AddressableAssets;
using UnityEngine.UI;
using TMPro;
using Localization = I2.Loc.LocalizationManager;
using BELLENO.Core.Addressables;
using I2.Loc;
using System.Linq;
using Object = UnityEngine.Object;
using System.Runtime.InteropServices;
using BELLENO.Core.UI;

namespace JALTETOR {
    /// <summary>
    /// Widget used for displaying a <see cref="Qualification"/>
    /// Use the Set method with different parameters to adapt the widge to different uses. 
    /// E.g. Launching training
    /// </summary>
    public class WidgetQualificationUI : Widget {
        /// <summary>
        /// Only SetAvailable touches this, and only when _setInvisibleIfLocked is on.
        /// </summary>
        [SerializeField]
        private UIButton _button = null;
        
        /// <summary>
        /// Hidden by SetLocked and toggled by SetAvailable, in both cases only when
        /// _setInvisibleIfLocked is on.
        /// </summary>
        [SerializeField]
        private GameObject _rootQualification = null;
        [SerializeField]
        private GameObject _rootProgress    = null;
        /// <summary>
        /// Shown by SetReady when no staff member is passed, and hidden again by SetStaffToTrain.
        /// </summary>
        [SerializeField]
        private GameObject _rootReadyForTraining = null;
        [SerializeField]
        private GameObject _rootLocked      = null;
        [SerializeField]
        private GameObject _rootTextLevel = null;
        /// <summary>
        /// Shown while the widget is selected and whenever a staff member is set to train; forced
        /// off when the widget is not selectable.
        /// </summary>
        [SerializeField]
        private GameObject _rootReadySelected = null;
        [SerializeField]
        private GameObject _rootQualificationSelected = null;
        [SerializeField]
        private Image _imageBG              = null;
        [SerializeField]
        private Image _imageIcon            = null;
        [SerializeField]
        private Image _imageFill            = null;
        [SerializeField]
        private TMP_Text _textLevel         = null;

        [SerializeField]
        private TooltipSpawner _tooltipSpawner = null;

        /// <summary>
        /// Alpha written into the level text's colour tag when the level is zero.
        /// </summary>
        [SerializeField]
        private float _alphaLevelZero        = 0.4f;
        /// <summary>
        /// Icon alpha at level zero; every other valid level uses full alpha.
        /// </summary>
        [SerializeField]
        private float _iconAlphaLevelUnavailable = 1.0f;

        /// <summary>
        /// SetLevel writes the background colour after SetTint runs, so for any level other than -1
        /// this colour or the unavailable one replaces the tint.
        /// </summary>
        [SerializeField]
        private Color _backgroundColourAvailable   = Color.white;
        [SerializeField]
        private Color _backgroundColourUnavailable = Color.white;

        [SerializeField]
        private PingComponent _pingComponent;
        
        /// <summary>
        /// When false, SetSelected refuses to select and logs an error.
        /// </summary>
        [SerializeField]
        private bool _selectable = false;
        /// <summary>
        /// Lets the fill show the stored progress while selected; otherwise the fill stays empty
        /// unless the progress override is on.
        /// </summary>
        [SerializeField]
        private bool _showProgressOnSelected = false;
        /// <summary>
        /// When true, locking hides the whole qualification root, and SetAvailable toggles that
        /// root and the button.
        /// </summary>
        [SerializeField]
        private bool _setInvisibleIfLocked = false;

        private StaffInstance _staff = null;
        private Qualification _qualification;
        private int           _qualificationLevel;
        /// <summary>
        /// Last value passed to SetProgress, kept even while the fill shows zero, so that
        /// selection, the override and the tooltip postfix can reuse it.
        /// </summary>
        private float         _progress;

        /// <summary>
        /// Forces the fill to show progress whatever the selection state; set by the icon overload
        /// of Set and by SetShowProgressOverride.
        /// </summary>
        private bool          _overrideShowProgressBar;

        /// <summary>
        /// True after SetLevel(0); it dims the icon, text and background and switches the tooltip
        /// postfix to the inactive note.
        /// </summary>
        private bool          _levelZero;

        /// <summary>
        /// Handle of the current icon load; SetIcon compares its key to avoid reloading the same
        /// sprite, and Destroy releases it.
        /// </summary>
        private SpriteAsyncOperationHandle      _imageIconOperationHandle;

        public  UnityEngine.UI.Image        Image => _imageBG;

        /// <summary>
        /// Level last seen by TrainStaff; when the staff's current level differs from it, the
        /// level-up refresh runs.
        /// </summary>
        private int                         _prevLevel;

        public bool ShowTrainingProgress { get; set; } = false;
        
        public bool IsSelected { get; private set; }
        
        public Qualification QualificationShown => _qualification;

        /// <summary> The definition of the qualification shown, or null. </summary>
        public QualificationDefinition Def => _qualification?.Definition;

        /// <summary> Binds the widget to a staff member before a qualification is shown. </summary>
        public void Init(StaffInstance staff)
        {
            // Set overwrites this binding, and TrainStaff and SetStaffToTrain use whichever staff
            // was bound last.
            _staff = staff;
        }

        /// <summary> The widget's own navigation focus, the first of its list. </summary>
        public UINavigationFocus GetFirstListElement() => NavigationFocus;

        /// <summary> Shows the training progress when the qualification shown is the one being learnt. </summary>
        public void IsLearningQualification(QualificationDefinition learning)
        {
            // A null argument always gives false, even when Def is also null; while this is true,
            // PrimaryPress ignores presses.
            ShowTrainingProgress = learning != null && Def == learning;
        }

        /// <summary>
        /// Display a qualification
        /// </summary>
        public void Set(Qualification qualification, Color? cardTint, StaffInstance staff)
        {
            InitRootObjects();

            _staff = staff;
           
            // The tint colours both the background and the icon material; a null tint hides the
            // background instead.
            SetTint(cardTint);
            
            SetQualification(qualification);

            // SetLevel clears the text for -1, and after the DLC check the method returns before
            // progress, tooltip or availability are set.
            int level = staff.GetQualificationLevel(qualification);
            SetLevel(level);

            // A staff member from a DLC that is not installed is shown locked and unavailable,
            // with a tooltip naming the missing DLC, whatever the level.
            if (staff.Id.DLCInstalled == false)
            {
                SetTooltip(DLCManager.GetDisplayNameForMissingDLC(staff.Id.DLCType));
                SetLocked();
                SetAvailable(false);
                return;
            }
           
            //Not a valid qualification, Temp fix for missing DLC
            if (level == -1)
                return;

            float progress = _staff.GetQualificationProgress(_qualification, level);
            SetProgress(progress);

            string tooltip = GetTooltip(qualification);
            SetTooltip(tooltip);
            // The tooltip is set before the lock check, so a locked qualification still shows its
            // description.
            if (staff.IsQualificationLocked(qualification))
            {
                SetLocked();
                SetAvailable(false);
                return;
            }

            // If this staff is being used to train another GI do not flash or shake
            bool verboseTraining = true;
            
            // Availability is set before the readiness checks, so every state past the lock check
            // counts as available.
            SetAvailable(true);
            // Ready to train takes precedence over already training, and a staff member that is
            // neither keeps the plain progress state; both checks receive verboseTraining by
            // reference.
            if (staff.IsReadyToTrain(qualification, ref verboseTraining) == true)
            {
                // With no staff argument, SetReady clears the level text and shows the
                // ready-for-training root.
                SetReady();
                return;
            }

            if (staff.IsalreadyTraining(ref verboseTraining))
            {
                SetStaffToTrain(_staff);
            }
        }

        public void Set(AssetReferenceAtlasedSprite icon, int level, float progress, string tooltip)
        {
            // Works like the three-argument overload and then sets a fixed tooltip; the postfix is
            // still appended when the tooltip is shown.
            Set(icon, level, progress); 
            SetTooltip(tooltip);
        }

        public void Set(AssetReferenceAtlasedSprite icon, int level, float progress)
        {
            InitRootObjects();
            // The override is set before SetProgress, so the fill shows the given progress
            // whatever the selection state.
            _overrideShowProgressBar = true;
            SetLocked();

            // An empty Qualification keeps _qualification non-null for later reads such as the
            // roster check in the tooltip postfix; SetIcon on the next line replaces whatever icon
            // it applied.
            SetQualification(new Qualification());
            SetIcon(icon);
            SetLevel(level); 
            SetProgress(progress);
        }

        private void InitRootObjects() {
        }

        private void SetTint(Color? tint)
        {
            // Without a tint the background is hidden and the icon material keeps its current
            // colour.
            if (tint.HasValue == false)
            {
                _imageBG.enabled = false;
                return;
            }

            _imageBG.color = tint.Value;
            _imageBG.enabled = true;
            _imageIcon.material.SetColor(HashCache.ColorPrimary, tint.Value);
        }

        private static string GetTooltip(Qualification qualification)
        {
            string tooltipText;
            // Non-consumables show the name and both descriptions, each separated by a blank line;
            // consumables drop the second description.
            if (qualification.IsConsumable == false)
            {
                tooltipText = string.Format("{0}\n\n{1}\n\n{2}", Localization.GetTranslation(qualification.DisplayName), Localization.GetTranslation(qualification.DisplayDesc1), Localization.GetTranslation(qualification.DisplayDesc2));
            } else
            {
                tooltipText = string.Format("{0}\n\n{1}", Localization.GetTranslation(qualification.DisplayName), Localization.GetTranslation(qualification.DisplayDesc1));
            }
            return tooltipText;
        }
        private void SetQualification(Qualification qualification)
        {
            SetIcon(qualification.DisplayIcon);

            _qualification = qualification;
        }

        private void SetTooltip(string tooltipText)
        {
            // The postfix is computed inside the lambda, so each time the provider runs it uses
            // the level-zero flag, progress and qualification current at that moment, not those
            // from when the tooltip was set.
            _tooltipSpawner.SetDataProvider(tooltip => tooltip.SetText(tooltipText + GetTooltipPostfix()));
        }
        private void SetIcon(AssetReferenceAtlasedSprite icon)
        {
            // A null or invalid reference hides the icon and clears its sprite, leaving the
            // existing handle as it is.
            if (icon == null || icon.RuntimeKeyIsValid() == false)
            {
                _imageIcon.enabled = false;
                _imageIcon.sprite = null;
                return;
            }

            // A new load starts when there is no valid handle, no sprite is shown or the key
            // differs; the icon stays hidden until completion delivers a non-null sprite.
            if (_imageIconOperationHandle.IsValid() == false || _imageIcon.sprite == null || icon.RuntimeKey != _imageIconOperationHandle.ReferenceKey)
            {
                _imageIcon.enabled = false;
                _imageIcon.sprite = null;
                _imageIconOperationHandle = new SpriteAsyncOperationHandle(icon, icon.LoadAssetAsync());
                _imageIconOperationHandle.Completed += op => { Sprite s = op.Result; if (s != null) { _imageIcon.sprite = s; _imageIcon.enabled = true; } };
            }
            else
            {
                // Same key with a sprite already shown: the handle's loaded sprite is reused
                // without a new load.
                _imageIcon.sprite = _imageIconOperationHandle.Sprite;
                _imageIcon.enabled = true;
            }
        }

        private void SetLevel(int level)
        {
            // For -1 the text is cleared and stops taking raycasts, while _levelZero, the icon
            // alpha and the background keep their previous values.
            if (level == -1)
            {
                _textLevel.text = string.Empty;
                _textLevel.fontSize = 40;
                _textLevel.raycastTarget = false;
                return;
            }

            _levelZero = level == 0;

            string levelText = level.ToString();
            Color tintColor = _textLevel.color;
            // Example: level 0 with a white text colour and the default alpha of 0.4 gives
            // <color=#FFFFFF66>0, because 0.4 × 255 = 102 = 0x66.
            float alpha = _levelZero == true ? _alphaLevelZero : 1.0f;
            tintColor.a = alpha;
            _textLevel.text = $"<color=#{ColorUtility.ToHtmlStringRGBA(tintColor)}>{ levelText }";

            _textLevel.fontSize = 40;

            _imageIcon.color = new Color(_imageIcon.color.r, _imageIcon.color.g, _imageIcon.color.b, _levelZero == true ? _iconAlphaLevelUnavailable : 1.0f);
            _imageBG.color = _levelZero == true ? _backgroundColourUnavailable : _backgroundColourAvailable;
        }
       
        private void SetProgress(float progress)
        {
            _progress = progress;
            // Example: progress 0.6 with no override and _showProgressOnSelected on gives a fill
            // of 0.6 while selected and 0 while unselected.
            float checkProgress = _overrideShowProgressBar == false && (_showProgressOnSelected == false || IsSelected == false) ? 0.0f : progress;
            _imageFill.fillAmount = checkProgress;
        }
      
        private string GetTooltipPostfix()
        {
            // The checks run in order: level zero beats partial progress, which beats the roster
            // and training notes.
            if (_levelZero == true)
                return $"\n\n<b>{ScriptLocalization.UI.BM_Qualification_Inactive}</b>";

            if (_progress < 1.0f)
            {
                // Partial progress is truncated, so 0.756 shows 75%; unlike the other notes, it
                // has no blank line before it.
                return $"<b>(progress: {(int)(_progress * 100.0f)}%)</b>";
            }

            if (_qualification.HasAttribute(EQualificationAttributes.Roster) == true)
            {
                return $"\n\n<b>{ScriptLocalization.UI.BM_StaffUsedInProject}</b>";
            }

            return $"\n\n<b>{ScriptLocalization.UI.BM_TrainingCanBeUsed}</b>";
        }

        public void SetShowProgressOverride(bool overrideProgress)
        {
            // An unchanged value returns early; a change re-applies the stored progress so that
            // the fill updates at once.
            if (overrideProgress == _overrideShowProgressBar)
                return;

            _overrideShowProgressBar = overrideProgress;
            SetProgress(_progress);
        }

        public void SetReady([Optional] StaffInstance staff)
        {
            // The level text is cleared in both branches, so the number reappears only on a later
            // SetLevel.
            _textLevel.text = string.Empty;

            if (staff != null)
            {
                SetStaffToTrain(staff);
            } else
            {
                _rootReadyForTraining.SetActive(true);
            }
        }

        public void SetSelected(bool selected)
        {
            // A widget that is not selectable is forced into the unselected look with an empty
            // fill, whatever was asked.
            if (_selectable == false)
            {
                IsSelected  = false;
                _rootReadySelected.SetActive(false);
                _rootQualificationSelected.SetActive(false);
                _imageFill.fillAmount = 0.0f;
                Debug.LogError("Trying to select qualification ui which is not _selectable");
                return;
            }

            IsSelected                  = selected;
            _rootReadySelected.SetActive(selected);
            _rootQualificationSelected.SetActive(selected);

            // Deselecting hides the selection roots but leaves the fill amount as it was.
            if (selected == true)
            {
                _imageFill.fillAmount =  _showProgressOnSelected == true ? _progress : 0.0f;
            }
        }
        
        private void SetPing(StaffInstance staff)
        {
            // Until ExecuteGroup reports initialisation done, the ping is hidden without reading
            // any value.
            if (ExecuteGroup.initDone == true)
            {
                GameInstallation gameInstallation = ExecuteGroup.CurrentGameInstallation;
                int pingValue = gameInstallation.GetStaffPing(staff);

                // The value is written only when it is positive; zero or less just hides the
                // component.
                if (pingValue > 0)
                {
                    _pingComponent.SetValue(pingValue);
                }

                _pingComponent.Visible = pingValue > 0;
                return;
            }

            _pingComponent.Visible = false;
        }

        private void SetStaffToTrain(StaffInstance staff)
        {
            // The ping comes from the staff argument, while the training target is set on the
            // staff bound to the widget.
            SetPing(staff);
            _staff.SetTarget(_qualification);

            _rootReadySelected.gameObject.SetActive(true);
            _rootReadyForTraining.gameObject.SetActive(false);

            string tooltipText = GetTooltip(_qualification);
            var textTraining = Localization.GetTranslation("Loc_Training");
            // The training tooltip is the normal tooltip, then a blank line, the training
            // instruction and the translated Loc_Training text in bold.
            tooltipText = string.Concat(tooltipText, "\n\n", ScriptLocalization.UI.Training_Instruction, " <b>", textTraining, "</b>");
            
            SetTooltip(tooltipText);
        }

        private void TrainStaff()
        {
            // Only a change of level since the last call refreshes the level text and makes the
            // tooltip shake the next time it shows.
            if (_prevLevel != _staff.GetQualificationLevel(_qualification))
            {
                _tooltipSpawner.EmitShakeOnShow = true;
                int level = _staff.GetQualificationLevel(_qualification);
                SetLevel(level);
                // Reaching level 1 increments the staff's badge counter once for each change to
                // that level.
                if (level == 1)
                {
                    _staff.InvokeCreateStaffBadgeUI++;
                }
                _prevLevel = level;
            }
            // This runs whether or not the level changed, re-applying the ping, the target and the
            // training tooltip.
            SetStaffToTrain(_staff);
        }

        public void SetLocked()
        {
            // The progress root and fill are cleared, but _progress is kept.
            _rootProgress.SetActive(false);

            if (_setInvisibleIfLocked == true)
            {
                _rootQualification.SetActive(false);
            }

            _rootLocked.SetActive(true);
            _imageFill.fillAmount = 0.0f;
        }

        public void SetAvailable(bool available)
        {
            // With _setInvisibleIfLocked off, availability changes nothing visible.
            if (_setInvisibleIfLocked == true)
            {
                _button.interactable = available;
                _rootQualification.SetActive(available);
            }
        }

        public override void Destroy()
        {
            // Ready, then locked, then deselected leaves the ready-for-training and locked roots
            // active and no selection shown.
            SetReady();
            SetLocked();
            SetSelected(false);

            _overrideShowProgressBar = false;

            _staff = null;
           
            _qualification = null;
            _qualificationLevel = 0;

            _levelZero = false;

            _tooltipSpawner.Destroy();

            _imageIconOperationHandle.Release();
            
            base.Destroy();
        }
        
        public override void PrimaryPress()
        {
            // Presses do nothing unless the widget is selected, and are ignored while this
            // qualification is shown as being learnt.
            if (IsSelected == false || ShowTrainingProgress == true)
                return; 
            
            // Training runs only when ClearPing returns true.
            if (_pingComponent.ClearPing() == true)
            {
                TrainStaff();
            }
        }
    }
}
