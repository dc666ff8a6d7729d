/*
 * Fills a level-select detail panel for one level and turns its buttons into level loads. Init
 * stores the save system and level-select menu. SetupForLevel then checks for a save, picks the
 * new, continue or locked layout, scores up to six prerequisites from the save, and chooses
 * between play buttons and a platform store button based on DLC ownership. The start, restart and
 * continue handlers all go through TriggerLoadLevelAction, which checks DLC access and then unlock
 * prerequisites before calling the load callback given to SetupForLevel. Course pages, friend
 * avatars and the average-grade sprite are side panels refreshed from the same state, and
 * OnDestroy cancels the pending page refresh and releases the asset handles.
 */
using System.Collections.Generic;
using I2.Loc;
using JALTETOR.Save;
using TMPro;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.UI;
using UnityEngine.Video;
using LocalisationManager = BELLENO.Core.Localisation.LocalisationManager;
using UnityEngine.Rendering;
using UnityEngine.SceneManagement;
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using BELLENO.Core;
using UnityEngine.AI;
using static BELLENO.Core.GOOSE.StringHashExtensions;

namespace JALTETOR
{
    public partial class MetagameLevelInspector : AnimatedMenuBase
    {
        /// <summary>
        /// Awake wires these three buttons to the three load requests. SetupLevelInner shows either
        /// start alone or restart and continue together, and a DLC lock makes all three
        /// non-interactable.
        /// </summary>
        [SerializeField] private UIButton _buttonStart;
        [SerializeField] private UIButton _buttonRestart;
        [SerializeField] private UIButton _buttonContinue;
        [SerializeField] private UIButton _buttonDLCStore;
        [SerializeField] GameObject _saveErrorIcon;
        [SerializeField] GameObject _buttonStartPrompt;
        [SerializeField] GameObject _buttonRestartPrompt;
        [SerializeField] GameObject _buttonContinuePrompt;
        [SerializeField] private TMP_Text _levelDescriptionText;
        [SerializeField] private GameObject _continueLevelContainer;
        [SerializeField] private GameObject _newLevelContainer;
        [SerializeField] private GameObject _lockedLevelContainer;
        /// <summary>
        /// Needs at least three entries, because the delayed star reveal in SetupLevelInner
        /// addresses indices 0 to 2 directly.
        /// </summary>
        [SerializeField] private List<Image> _filledStars;
        [SerializeField] private Image _backgroundImage;
        [SerializeField] private Image _lockedBackgroundImage;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locStoreGeneric;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locStoreSteam;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locStoreSwitch;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locStorePlaystation;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locStoreMicrosoft;
        [SerializeField] private TMP_Text _startingFundsText;
        [SerializeField] private Image _imageLevelNewScreenshot;
        [SerializeField] private Image _imageLevelContinueScreenshot;
        [SerializeField] private TMP_Text _saveDataDateText;
        [SerializeField] private TMP_Text _saveDataTimeText;
        [SerializeField] private TMP_Text _campusLevelText;
        [SerializeField] private ProgressBar _campusLevelProgressBar;
        [SerializeField] private TMP_Text _campusFundsText;
        [SerializeField] private TMP_Text _campusYearText;
        [SerializeField] private TMP_Text _campusMonthText;
        [SerializeField] private TMP_Text _campusStaffNumberText;
        [SerializeField] private TMP_Text _campusStudentNumberText;
        [SerializeField] private List<MetagameLevelCourseIcon> _courseIcons;
        /// <summary>
        /// Only the page at _currentCoursesPage is active; UpdateCoursesPages and the tab buttons
        /// keep that index inside the list.
        /// </summary>
        [SerializeField] private List<GameObject> _coursePages;
        
        [SerializeField] private UIButton _buttonCoursesNext;
        [SerializeField] private UIButton _buttonCoursesPrev;
        [SerializeField] private BELLENO.Core.Localisation.LocalisedString _locGetStarIn;
        [SerializeField] private Image _averageGradeImage;

        [SerializeField] private WidgetBar _averageHappinessProgressBar;
        
        [SerializeField] private Image _imageLevelLockedScreenshot;
        /// <summary>
        /// These three lists are indexed in step, with slot i of each describing
        /// LevelPrerequisites[i]. The locked-level loop touches slots 0 to 5, so each list needs
        /// six entries.
        /// </summary>
        [SerializeField] private List<GameObject> _levelPrerequisiteObjects;
        [SerializeField] private List<Image> _levelPrerequisiteFilledStars;
        [SerializeField] private List<TMP_Text> _levelPrerequisiteTextObjects;
        [SerializeField] private Transform _DLCRoot;
        [SerializeField] private TMP_Text _DLCText;
        [SerializeField] private GameObject _friendsPanelRoot;
        [SerializeField] private List<UIPlatformAvatarImage> _avatarImageList;
        [SerializeField] private UIButton _friendPageLeftButton;
        [SerializeField] private UIButton _friendPageRightButton;
        [SerializeField] private GameObject _friendPageLeftButtonPrompt;
        [SerializeField] private GameObject _friendPageRightButtonPrompt;
        
        /// <summary>
        /// Set in Init and read by SetupLevelInner for the online metadata handler, so Init must
        /// run first.
        /// </summary>
        Metagame _metagame;
        OnlineMetadataHandler _onlineMetadataHandler;
        SaveSystem _saveSystem;
        MetagameLevelSelect _baseLevelSelectMenu;
        int _currentCoursesPage = 0;
        int _coursesPerPage;
        SaveFileHeader _activeHeader;
        int _currentFriendPage;
        int _filteredFriendCount;
        
        /// <summary>
        /// The level last passed to SetupLevelInner. The handlers registered in Awake and OnDLC
        /// read it at click time, so they always act on the level currently shown.
        /// </summary>
        LevelLiteConfig _levelConfig;

        /// <summary>
        /// Supplied by SetupForLevel and called only at the final pass of TriggerLoadLevelAction.
        /// </summary>
        Action<LevelConfig, LevelLoadMode> _loadLevelAction;

        public override bool ShouldCloseOtherMenus => false;
        public override bool ShouldFocusOnOpen => false;
        public bool FocusOnOpen { get; set; }
        public bool Focused { get; private set; }
        public bool IsFocusOnFriends { get; private set; }

        Texture2D _screenshotTexture;
        /// <summary>
        /// Released in OnDestroy, after OnScreenshotLoadCompleted is unsubscribed, but only when
        /// the handle is valid.
        /// </summary>
        AsyncOperationHandle<UnityEngine.Object> _asyncHandleScreenshot;
        /// <summary>
        /// Loads the average-grade sprite in SetupLevelInner and is disposed in OnDestroy.
        /// </summary>
        BELLENO.Core.Addressables.SpriteAsyncOperationHandle _averageGradeImageOperationHandle;
        int _doesLevelSaveExistHandle;

        /// <summary>
        /// Subscribes each button once for the component's lifetime. The lambdas read _levelConfig
        /// when they fire, so nothing needs re-binding when SetupForLevel switches level.
        /// </summary>
        protected override void Awake()
        {
            base.Awake();
            
            _buttonStart.onAcquireFocus += () =>
            {
                // Start always requests a BrandNew load.
                TriggerLoadLevelAction(_levelConfig, LevelLoadMode.BrandNew);
            };
            _buttonStart.SetOnReselectDialogue(_buttonStartPrompt);

            _buttonRestart.onAcquireFocus += () =>
            {
                // Restart requests StartOrContinue with newGame set. TriggerLoadLevelAction turns
                // that into BrandNew for the final call, but the button locking still follows the
                // StartOrContinue path.
                TriggerLoadLevelAction(_levelConfig, LevelLoadMode.StartOrContinue, newGame: true);
            };
            _buttonRestart.SetOnReselectDialogue(_buttonRestartPrompt);

            _buttonContinue.onAcquireFocus += () =>
            {
                TriggerLoadLevelAction(_levelConfig, LevelLoadMode.StartOrContinue);
            };
            _buttonContinue.SetOnReselectDialogue(_buttonContinuePrompt);

            // The store button reacts to both focus and click, and both go to OnDLC.
            _buttonDLCStore.onAcquireFocus += OnDLC;
            _buttonDLCStore.OnClick.AddListener(OnDLC);

            _buttonCoursesNext.onAcquireFocus += SelectNextCourseTab;
            _buttonCoursesNext.OnClick.AddListener(SelectNextCourseTab);
            _buttonCoursesPrev.onAcquireFocus += SelectPrevCourseTab;
            _buttonCoursesPrev.OnClick.AddListener(SelectPrevCourseTab);
            
            _friendPageLeftButton.onAcquireFocus += OnFriendsPageLeft;
            _friendPageLeftButton.OnClick.AddListener(OnFriendsPageLeft);
            _friendPageLeftButton.SetOnReselectDialogue(_friendPageLeftButtonPrompt);                
            
            _friendPageRightButton.onAcquireFocus += OnFriendsPageRight;
            _friendPageRightButton.OnClick.AddListener(OnFriendsPageRight);
            _friendPageRightButton.SetOnReselectDialogue(_friendPageRightButtonPrompt);  
        }

        /// <summary>
        /// Must run before SetupForLevel, since SetupLevel reads _saveSystem and SetupLevelInner
        /// reads _metagame. With debugRunAsMainMenu, the metagame comes from the main menu's core
        /// services instead of the singleton.
        /// </summary>
        public void Init(SaveSystem saveSystem, MetagameLevelSelect levelSelect)
        {
            _saveSystem = saveSystem;
            _baseLevelSelectMenu = levelSelect;
            _metagame = debugRunAsMainMenu ? MainMenu.Instance.CoreServices.Metagame : Metagame.Instance;
        }

        /// <summary>
        /// The callback is stored after the panel is laid out. Layout never calls it; only later
        /// button presses reach it through TriggerLoadLevelAction.
        /// </summary>
        public void SetupForLevel(LevelLiteConfig level, LevelConfig currentPlayedLevel, Action<LevelConfig, LevelLoadMode> loadLevelAction)
        {
            SetupLevel(level, currentPlayedLevel);
            
            _loadLevelAction = loadLevelAction;
        }

        private void SetupLevel(LevelLiteConfig level, LevelConfig currentPlayedLevel)
        {
            // Whether a save exists drives both the layout choice and which play buttons are
            // shown.
            var hasSaveForLevel = _saveSystem.DoesLevelSaveExist(level);
            SetupLevelInner(hasSaveForLevel, level, currentPlayedLevel);
        }

        private void SetupLevelInner(bool hasSaveForLevel, LevelLiteConfig level, LevelConfig currentPlayedLevel)
        {
            _onlineMetadataHandler = _metagame.OnlineMetadataHandler;
            // Requests university metadata keyed by the level's asset name; a null handler skips
            // the request.
            _onlineMetadataHandler?.FetchMapSpecificData<OnlineMetadataUniversity>(level.AddressableAssetName);

            _levelConfig = level;
            
            // A save counts as already played only for levels without ManualStart, so a
            // ManualStart level with a save still gets the new-level layout.
            bool levelAlreadyPlayed = hasSaveForLevel && !_levelConfig.ManualStart;
            
            _newLevelContainer.SetActive(!levelAlreadyPlayed);
            _continueLevelContainer.SetActive(levelAlreadyPlayed);

            // This locked state is provisional: for selectable levels the branch below may hide
            // the locked container again when unlockAllLevels is set.
            bool requirementsMet = Metagame.Instance.UnlockableManager.CheckLevelPrerequistes(level.AddressableAssetName);
            
            _lockedLevelContainer.SetActive(!requirementsMet);

            // With no current level, both background images keep whatever state a previous setup
            // left.
            if (currentPlayedLevel != null)
            {
                // A match needs a valid runtime key on the reference as well as equal keys. The
                // normal background is hidden only for the level being played, and the locked
                // background is always hidden here.
                bool isCurrentLevel = level.LevelConfigReference.RuntimeKeyIsValid() && currentPlayedLevel.RuntimeKey == level.LevelConfigReference.RuntimeKey;
                _lockedBackgroundImage.gameObject.SetActive(false);
                _backgroundImage.gameObject.SetActive(!isCurrentLevel);
            }

            _DLCRoot.gameObject.SetActive(false);

            // Removes badges left by a previous setup. Unity's Destroy is deferred to the end of
            // the frame, so these children still exist until then.
            foreach (Transform child in _DLCRoot)
            {
                Destroy(child.gameObject);
            }
            
            // && binds tighter than ||, so this is true when the lite config has a DLCConfig, or
            // when the referenced LevelConfig asset is loaded and has one. An unloaded asset
            // counts as non-DLC unless the lite config says otherwise.
            var isAnyLevelDLC = level.DLCConfig != null || level.LevelConfigReference.Asset != null &&((LevelConfig)level.LevelConfigReference.Asset).DLCConfig != null;

            // Only LevelSelectableConfig levels get starting funds, save timestamps and
            // prerequisite scoring. Any other kind takes the else branch, which shows the plain
            // description and hides the locked panel.
            var selectableLevel = level as LevelSelectableConfig;

            if(selectableLevel != null)
            {
                _startingFundsText.text = selectableLevel.StartingCurrency.ToString();

                // unlockAllLevels forces the unlocked layout even when prerequisites fail.
                if (requirementsMet || GameplaySettings.Instance.unlockAllLevels)
                {
                    _lockedLevelContainer.SetActive(false);
                    _levelDescriptionText.text = level.Description;

                    if (hasSaveForLevel)
                    {
                        // Only the header is used here. 'd' and 't' are the current culture's
                        // short date and short time patterns.
                        var save = _saveSystem.LoadSave(level, out SaveFileHeader header, true);

                        var localTime = header.LocalTimestamp;

                        _saveDataDateText.text = localTime.ToString("d");
                        _saveDataTimeText.text = localTime.ToString("t");
                    }
                }
                else
                {
                    // Stays null without a save, and every prerequisite check below then scores
                    // the player as having nothing.
                    SaveData saveData = null;

                    if (hasSaveForLevel)
                    {
                        var save = _saveSystem.LoadSave(level, out SaveFileHeader header, true);

                        saveData = save?.SaveData;

                        var localTime = header.LocalTimestamp;

                        _saveDataDateText.text = localTime.ToString("d");
                        _saveDataTimeText.text = localTime.ToString("t");
                    }

                    // These asset names are matched against relationship keys in the save.
                    var talkableCharacters = LevelConfigReference.GetAssetNamesFromReference(selectableLevel.TalkableCharacters);

                    // Counts the prerequisites met. It only lengthens the star animation delay;
                    // the grade and stars shown come from the save's StarCount.
                    var savedStars = 0;

                    _levelDescriptionText.text = level.LockedDescription;

                    // There are exactly six slots. Slot i is hidden when the level has fewer than
                    // i+1 prerequisites, and prerequisites past the sixth get no slot.
                    for (int i = 0; i < 6; i++)
                    {
                        if (i >= level.LevelPrerequisites.Count)
                        {
                            _levelPrerequisiteObjects[i].SetActive(false);
                        }
                        else
                        {
                            // Copies i for the async sprite callbacks. A C# for loop shares one i
                            // variable, so callbacks that run later would otherwise see its final
                            // value.
                            var index = i;
                            var prereq = level.LevelPrerequisites[i];
                            var prerequisiteMet = false;

                            _levelPrerequisiteObjects[i].SetActive(true);

                            // Character prerequisite: the best relationship over all talkable
                            // characters, converted to 0 to 4 stars, must reach StarsRequired.
                            if (prereq is CharacterUnlockableStarPrerequisiteConfig charPrereq)
                            {
                                _levelPrerequisiteTextObjects[i].text = charPrereq.Requirements;

                                if (string.IsNullOrEmpty(charPrereq.BackgroundImage) == false)
                                {
                                    BELLENO.Core.Addressables.AddressablesManager.LoadAddressableAssetAsync<Sprite>(charPrereq.BackgroundImage, s =>
                                    {
                                        // The sprite goes to a child found by path, so the slot
                                        // prefab must contain that hierarchy.
                                        _levelPrerequisiteObjects[index].transform.Find("NavigationButton_MapPrerequisites/Image_BG").GetComponent<Image>().sprite = s;
                                    });
                                }

                                var bestRelationship = 0;

                                foreach (var character in talkableCharacters)
                                {
                                    // With no save, bestRelationship stays 0, so the prerequisite
                                    // is met only if StarsRequired is 0 or less.
                                    if (saveData == null)
                                    {
                                        break;
                                    }

                                    if (saveData.CharacterRelationships.TryGetValue(character, out var characterRelationship) == false)
                                    {
                                        //no relationship with the character in the save, so it gives no stars
                                        continue;
                                    }

                                    // Scales the relationship to stars: 0.6 gives Floor(2.4) = 2
                                    // and 1.0 gives 4. The value is not clamped first.
                                    var relationship = (int)Mathf.Floor(characterRelationship * 4.0f);
                                    bestRelationship = Mathf.Max(bestRelationship, relationship);
                                }

                                prerequisiteMet = bestRelationship >= charPrereq.StarsRequired;
                            }
                            else if (prereq is StatUnlockableStarPrerequisiteConfig statPrereq)
                            {
                                // Stat prerequisite: the saved stat, normalised by MaxValue and
                                // converted to 0 to 4 stars, must reach StarsRequired.
                                _levelPrerequisiteTextObjects[i].text = statPrereq.Requirements;

                                if (string.IsNullOrEmpty(statPrereq.BackgroundImage) == false)
                                {
                                    BELLENO.Core.Addressables.AddressablesManager.LoadAddressableAssetAsync<Sprite>(statPrereq.BackgroundImage, s =>
                                    {
                                        _levelPrerequisiteObjects[index].transform.Find("NavigationButton_MapPrerequisites/Image_BG").GetComponent<Image>().sprite = s;
                                    });
                                }

                                // The stat is looked up by the stable hash of its name. A missing
                                // save or missing variable leaves the prerequisite unmet whatever
                                // StarsRequired is.
                                if (saveData != null && saveData.Variables.TryGetValue(statPrereq.StatName.GetStableHash(), out var statValue))
                                {
                                    // Clamps to 0..MaxValue, then scales to 0 to 4 stars: 75 of
                                    // 100 gives Floor(3.0) = 3, and 150 of 100 clamps to 100 and
                                    // gives 4.
                                    var stars = (int)Mathf.Floor(Mathf.Clamp(statValue, 0, statPrereq.MaxValue) / statPrereq.MaxValue * 4.0f);

                                    prerequisiteMet = stars >= statPrereq.StarsRequired;
                                }
                            }
                            else
                            {
                                //user defined prerequisite
                                prerequisiteMet = saveData != null && saveData.CompletedLevels.Contains(prereq.LevelName);

                                // Level-completion prerequisites hide the navigation button, move
                                // the stars to y = 25 and reset the slot scale. They are met only
                                // when the save lists that level as completed.
                                _levelPrerequisiteObjects[i].transform.Find("NavigationButton_MapPrerequisites").gameObject.SetActive(false);
                                _levelPrerequisiteObjects[i].transform.Find("Stars").localPosition = new Vector3(0, 25, 0);
                                _levelPrerequisiteObjects[i].transform.localScale = Vector3.one;

                                _levelPrerequisiteTextObjects[i].text = prereq.Requirements;
                            }

                            // Each slot's filled star reflects only its own prerequisite.
                            _levelPrerequisiteFilledStars[i].gameObject.SetActive(prerequisiteMet);

                            if (prerequisiteMet)
                            {
                                savedStars++;
                            }
                        }
                    }

                    // The grade sprite and the star row both use the save's StarCount, not
                    // savedStars; with no save both start from 0.
                    var finalFilled = (saveData?.StarCount ?? 0);

                    // Picks the highest band reached: StarCount 3 loads star3, 5 still loads
                    // star4, and 0 or below loads starF.
                    _averageGradeImage.sprite = _averageGradeImageOperationHandle.LoadAndCacheAsset(finalFilled >= 4 ? "star4" : finalFilled >= 3 ? "star3" : finalFilled >= 2 ? "star2" : finalFilled >= 1 ? "star1" : "starF");

                    // Clears all stars first, so a previous level's stars are not visible while
                    // the delayed reveal is pending.
                    foreach (var star in _filledStars)
                    {
                        star.gameObject.SetActive(false);
                    }
                    
                    // Scheduled through RunActionOverTime with 1.0 s plus 0.35 s per met
                    // prerequisite, for example 1.7 s for two. The closure captures saveData and
                    // finalFilled.
                    UIExtensions.RunActionOverTime(_buttonStart.transform as RectTransform, 1.0f + 0.35f * savedStars, () =>
                    {
                        // Reads average happiness by hashed key, defaults to 0, and divides by 5,
                        // so an average of 4 fills the bar to 0.8. No save gives 0.
                        _averageHappinessProgressBar.SetValue((float)(saveData?.Variables.GetValueOrDefault("avg_happiness".GetStableHash(), 0) ?? 0.0f) / 5.0f);
                    
                        // The first star is shown even for StarCount 0. After the decrement,
                        // StarCount 3 shows stars 0, 1 and 2, StarCount 2 shows 0 and 1, and
                        // anything above 3 still shows three. The grade sprite was picked from
                        // finalFilled before this closure changes it.
                        _filledStars[0].gameObject.SetActive(true);
                    
                        finalFilled -= 1;
                    
                        if(finalFilled >= 1)
                        {
                            _filledStars[1].gameObject.SetActive(true);
                        }
                    
                        if(finalFilled >= 2)
                        {
                            _filledStars[2].gameObject.SetActive(true);
                        }
                    });
                    
                    //show locked screenshot
                    if(!string.IsNullOrEmpty(level.LockedImage))
                    {
                        // Locked screenshots are loaded under the Screenshots/ address prefix.
                        // Without a LockedImage the sprite is cleared so a previous level's
                        // picture does not remain.
                        const string screenshotPrefix = "Screenshots/";
                        BELLENO.Core.Addressables.AddressablesManager.LoadAddressableAssetAsync<Sprite>(screenshotPrefix + level.LockedImage, sprite => {
                            _imageLevelLockedScreenshot.sprite = sprite;
                        });     
                    }
                    else
                    {
                        _imageLevelLockedScreenshot.sprite = null;
                    }
                }
            }
            else
            {
                // Non-selectable levels never show the locked panel, whatever the prerequisite
                // check said.
                _lockedLevelContainer.SetActive(false);
                _levelDescriptionText.text = level.Description;
            }

            // DLC ownership overrides the unlock state. An unpurchased DLC level (or one whose DLC
            // has no config) hides all play buttons and shows only the store button.
            var dlcConfig = DLCManager.Instance.GetConfigForDLCLevel(level);
            // Base-game levels are never DLC locked, whatever IsDLCPurchased would report.
            var dlcLocked = level.DLCRequirement != DLCName.Base && !DLCManager.Instance.IsDLCPurchased(dlcConfig);
            
            if (dlcLocked)
            {
                // Starts with the generic store text. The switch replaces it per platform, and
                // unlisted platform types fall to default.
                string storeText = LocalisationManager.GetTranslatedString(_locStoreGeneric);

                switch (PlatformRoot.Instance.PlatformReference.Type)
                {
                    case BELLENO.Core.Platform.PlatformType.Main:
                    default:
                        storeText = LocalisationManager.GetTranslatedString(_locStoreGeneric);
                        break;
                    case BELLENO.Core.Platform.PlatformType.Steam:
                        storeText = LocalisationManager.GetTranslatedString(_locStoreSteam);
                        break;
                    case BELLENO.Core.Platform.PlatformType.Nintendo:
                        storeText = LocalisationManager.GetTranslatedString(_locStoreSwitch);
                        break;
                    case BELLENO.Core.Platform.PlatformType.Sony:
                        storeText = LocalisationManager.GetTranslatedString(_locStorePlaystation);
                        break;
                    case BELLENO.Core.Platform.PlatformType.Microsoft:
                        storeText = LocalisationManager.GetTranslatedString(_locStoreMicrosoft);
                        break;
                }
                
                // Clears interactable as well as hiding the buttons. If the prerequisite block
                // below makes one active again, it stays non-interactable.
                _buttonStart.interactable = false;
                _buttonRestart.interactable = false;
                _buttonContinue.interactable = false;
                
                _buttonStart.gameObject.SetActive(false);
                _buttonRestart.gameObject.SetActive(false);
                _buttonContinue.gameObject.SetActive(false);
                
                _buttonDLCStore.gameObject.SetActive(true);
                _buttonDLCStore.GetComponentInChildren<TMP_Text>().text = storeText;
            }
            else
            {
                // Re-enables all three buttons, undoing a DLC lock from a previous setup; which of
                // them are visible is decided below.
                SetButtonsInteractable(true);
                _buttonDLCStore.gameObject.SetActive(false);
            }

            if (isAnyLevelDLC)
            {
                // Locked DLC uses the generic key. Owned DLC uses a per-platform key, and Main or
                // any other type falls through to the Nintendo key.
                var key = dlcLocked ? "dlc_level_select_card_username"
                            : (PlatformRoot.Instance.PlatformReference.Type == BELLENO.Core.Platform.PlatformType.Steam) ? "dlc_level_select_card_username_steam"
                            : (PlatformRoot.Instance.PlatformReference.Type == BELLENO.Core.Platform.PlatformType.Microsoft) ? "dlc_level_select_card_username_microsoft"
                            : (PlatformRoot.Instance.PlatformReference.Type == BELLENO.Core.Platform.PlatformType.Sony) ? "dlc_level_select_card_username_sony"
                            : "dlc_level_select_card_username_nintendo";
                
                // Passes the publisher name as the format argument, taken only from the lite
                // config. The fallback string is used when the lite config has no DLCConfig, for
                // example when the DLC was detected through the LevelConfig asset.
                _DLCText.text = LocalisationManager.GetTranslatedString(key, level.DLCConfig?.PublisherName ?? "Test_STR_Publisher");
            }
            
            // The badge root is shown only after the old children are cleared and the text is set.
            _DLCRoot.gameObject.SetActive(isAnyLevelDLC);
            
            // Runs after the DLC block and sets button visibility again, so for unlocked levels
            // these SetActive calls decide what is shown; interactable keeps the value set above.
            if(requirementsMet || GameplaySettings.Instance.unlockAllLevels == true)
            {
			    if(GameplaySettings.Instance.unlockAllLevels == false)
			    {
                    // Restart and Continue both need a save and the absence of ManualStart.
                    _buttonStart.gameObject.SetActive(!hasSaveForLevel || _levelConfig.ManualStart);
                    _buttonRestart.gameObject.SetActive(hasSaveForLevel && !_levelConfig.ManualStart);
                    _buttonContinue.gameObject.SetActive(hasSaveForLevel && !_levelConfig.ManualStart);
                }
                else
                {
                    // If unlock all levels is on, never show restart/continue choice
                    _buttonStart.gameObject.SetActive(true);
                    _buttonRestart.gameObject.SetActive(false);
                    _buttonContinue.gameObject.SetActive(false);
                }

                if (currentPlayedLevel != null)
                {
                    foreach (var icon in _courseIcons)
                    {
                        // An icon is shown only if the currently played level defines a course
                        // prerequisite with an asset or at least one level prerequisite. Without a
                        // played level, the icons keep their previous state.
                        var prereq = currentPlayedLevel.UnlockablesManager.GetCoursePrerequisite(icon.courseName);
                        icon.gameObject.SetActive(prereq.Asset != null || (prereq.LevelPrerequisites != null && prereq.LevelPrerequisites.Count > 0));
                    }
                }
                // Page visibility is refreshed 0.75 s later, and only for unlocked levels.
                // OnDestroy cancels it if the panel goes away first.
                Invoke(nameof(UpdateCoursesPages), 0.75f);
            }
            else
            {
                // Locked levels show no play buttons, whether or not a DLC lock applied.
                _buttonStart.gameObject.SetActive(false);
                _buttonRestart.gameObject.SetActive(false);
                _buttonContinue.gameObject.SetActive(false);
            }
        }
        
        /// <summary>
        /// Makes the same per-platform choice as the store text in SetupLevelInner, returning the
        /// generic text for Main and unlisted platform types.
        /// </summary>
        private string GetStoreButtonText()
        {
            switch(PlatformRoot.Instance.PlatformReference.Type)
            {
                case BELLENO.Core.Platform.PlatformType.Main:
                default:
                    return LocalisationManager.GetTranslatedString(_locStoreGeneric);
                case BELLENO.Core.Platform.PlatformType.Steam:
                    return LocalisationManager.GetTranslatedString(_locStoreSteam);
                case BELLENO.Core.Platform.PlatformType.Nintendo:
                    return LocalisationManager.GetTranslatedString(_locStoreSwitch);
                case BELLENO.Core.Platform.PlatformType.Sony:
                    return LocalisationManager.GetTranslatedString(_locStorePlaystation);
                case BELLENO.Core.Platform.PlatformType.Microsoft:
                    return LocalisationManager.GetTranslatedString(_locStoreMicrosoft);
            }
        }

        private void OnDLC()
        {
            // The DLC ID comes from the lite config first, otherwise from the referenced
            // LevelConfig asset when it is loaded. That asset must then carry a DLCConfig, and id
            // stays null when neither source exists.
            var id = _levelConfig.DLCConfig?.DLCId;
            if(id == null)
            {
                if(_levelConfig.LevelConfigReference.Asset != null)
                {
                    id = ((LevelConfig)_levelConfig.LevelConfigReference.Asset).DLCConfig.DLCId;
                }
            }

            // Resolves this platform's DLC config for the ID; the other two outputs are discarded.
            DLCManager.Instance.GetPlatformDLCLevelDataForDLCID(_levelConfig, id, out var dlcConfig, out _, out _);

            StartCoroutine(OpenProductPageForDLC(dlcConfig));
        }

        /// <summary>
        /// Runs as a coroutine so the yield waits for the platform's product-page operation to
        /// finish.
        /// </summary>
        private IEnumerator OpenProductPageForDLC(IDLCConfig dlcConfig)
        {
            var id = dlcConfig.DLCId;
            var productOperation = PlatformRoot.Instance.CoreServices.DLC.OpenProductPage(id);
            yield return productOperation;
        }
        
        /// <summary>
        /// Completion callback for _asyncHandleScreenshot. A result that is not a Texture2D is
        /// ignored.
        /// </summary>
        void OnScreenshotLoadCompleted(UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<UnityEngine.Object> handle)
        {
            var screenshotTexture = handle.Result as Texture2D;

            if(screenshotTexture == null)
            {
                return;
            }

            // The sprite covers the whole texture; the third argument is the pivot given to
            // Sprite.Create.
            var sprite = Sprite.Create(screenshotTexture, new Rect(0, 0, screenshotTexture.width, screenshotTexture.height), new Vector2(6.0f, 2.0f));
            // The screenshot goes to whichever of the continue and new-level panels is shown.
            if(_continueLevelContainer.activeSelf)
            {
                _imageLevelContinueScreenshot.sprite = sprite;
            }
            else
            {
                _imageLevelNewScreenshot.sprite = sprite;
            }
        }

        /// <summary>
        /// Drops only the texture reference; the Addressables handle is released separately in
        /// OnDestroy.
        /// </summary>
        void UnloadLevelScreenshot()
        {
            _screenshotTexture = null;
        }

        void SelectPrevCourseTab()
        {
            // Wraps backwards: with three pages, page 0 goes to page 2.
            _currentCoursesPage--;
            if (_currentCoursesPage < 0)
            {
                _currentCoursesPage = _coursePages.Count - 1;
            }
            UpdateCoursesPages();
        }

        void SelectNextCourseTab()
        {
            // Wraps forwards: with three pages, page 2 goes to 0. _coursePages must not be empty,
            // or the modulo throws DivideByZeroException.
            _currentCoursesPage = (_currentCoursesPage + 1) % _coursePages.Count;
            UpdateCoursesPages();
        }
    
        protected override void OnDestroy()
        {
            base.OnDestroy();

            // Removes DLC badge children, cancels the delayed UpdateCoursesPages, then releases
            // both asset handles.
            foreach (Transform child in _DLCRoot)
            {
                Destroy(child.gameObject);
            }
            
            CancelInvoke();
            
            // IsValid skips a handle that was never started or was already released. The callback
            // is unsubscribed before Release.
            if(_asyncHandleScreenshot.IsValid())
            {
                _asyncHandleScreenshot.Completed -= OnScreenshotLoadCompleted;
                UnityEngine.AddressableAssets.Addressables.Release(_asyncHandleScreenshot);
            }
            
            _averageGradeImageOperationHandle.Dispose();
        }

        public override void CloseMenu([Optional] IHUDElement requestFrom)
        {
            base.CloseMenu(requestFrom);
            // Clears Focused and hands focus back to the level select's timeline scroller when
            // Init supplied one.
            Focused = false;


            if (_baseLevelSelectMenu != null)
            {
                _baseLevelSelectMenu.FocusOnTimelineScroller();
            }
        }

        /// <summary>
        /// Changes only the three play buttons; their visibility and the DLC store button are left
        /// alone.
        /// </summary>
        void SetButtonsInteractable(bool interactable)
        {
            _buttonStart.interactable = interactable;
            _buttonRestart.interactable = interactable;
            _buttonContinue.interactable = interactable;
        }

        void UpdateCoursesPages()
        {
            // Resets an out-of-range page index to 0, for example after the page list shrinks,
            // then leaves exactly that page active.
            if (_currentCoursesPage >= _coursePages.Count)
            {
                _currentCoursesPage = 0;
            }
            for (int i = 0; i < _coursePages.Count; i++)
            {
                _coursePages[i].SetActive(i == _currentCoursesPage);
            }
        }

        public void UpdateInspectorInput()
        {
            // Rebuilds the avatars and hides both friend paging buttons; IsFocusOnFriends is not
            // changed.
            RefreshFriends();

            _friendPageLeftButton.gameObject.SetActive(false);
            _friendPageRightButton.gameObject.SetActive(false);
        }

        /// <summary>
        /// Works in up to three passes, each re-entering with one more skip flag set: first the
        /// asynchronous DLC access check, then the unlock-prerequisite check, then the load itself.
        /// The DLC pass returns at once, so the later passes run inside its callback.
        /// </summary>
        private void TriggerLoadLevelAction(LevelLiteConfig levelLiteConfig, LevelLoadMode loadMode, bool newGame = false, bool skipDLCCheck = false, bool skipUnlockableCheck = false)
        {
            if(skipDLCCheck == false)
            {
                DLCManager.Instance.DLCActiveForLevelCheck(levelLiteConfig, (response) => 
                {
                    //check if we can't play the DLC Map
                    if (response == 0)
                    {
                        //show splash using language key
                        var languageKey = "";
                        // Picks the per-platform dialog body; Main and unlisted types use the
                        // generic key.
                        switch (PlatformRoot.Instance.PlatformReference.Type)
                        {
                            default:
                            case BELLENO.Core.Platform.PlatformType.Main:
                                languageKey = "dlc_ownership_prompt_alt_store_generic_body";
                                break;
                            case BELLENO.Core.Platform.PlatformType.Steam:
                                languageKey = "dlc_ownership_prompt_alt_store_steam_body";
                                break;
                            case BELLENO.Core.Platform.PlatformType.Nintendo:
                                languageKey = "dlc_ownership_prompt_alt_store_switch_body";
                                break;
                            case BELLENO.Core.Platform.PlatformType.Sony:
                                languageKey = "dlc_ownership_prompt_alt_store_playstation_body";
                                break;
                            case BELLENO.Core.Platform.PlatformType.Microsoft:
                                languageKey = "dlc_ownership_prompt_alt_store_microsoft_body";
                                break;
                        }

                        // Reads the lite config's DLCConfig.Title, so that config must carry a
                        // DLCConfig whenever access is refused.
                        var text = LocalisationManager.GetTranslatedString(languageKey, levelLiteConfig.DLCConfig.Title);
                        UIDialogBoundActionMenu.ButtonAction buttonAction = (num) => {
                            OnDLC();
                            return false; //never close the dialog
                        };
                        // The dialog's button opens the store page through OnDLC, and this load
                        // attempt ends here.
                        AddDialogMenu(text, buttonAction);
                        return;
                    }

                    // Access granted: re-enters with the DLC check skipped and the other arguments
                    // unchanged.
                    TriggerLoadLevelAction(levelLiteConfig, loadMode, newGame, skipDLCCheck: true, skipUnlockableCheck);

                });
                return;
            }

            if(skipUnlockableCheck == false)
            {
                // Chooses the metagame the same way Init does.
                var metagame = debugRunAsMainMenu ? MainMenu.Instance.CoreServices.Metagame : Metagame.Instance;
                if(metagame.UnlockableManager.CheckLevelPrerequistes(levelLiteConfig.AddressableAssetName) == false)
                {
                    DialogConfig dialogConfig = new DialogConfig();
                    // Failing prerequisites show a message dialog and stop, so the load callback
                    // is never reached.
                    dialogConfig.Prompt = LocalisationManager.GetTranslatedString("error_incomplete_section_prereq");

                    var response = MainMenu.Instance.DialogController.ShowMessageDialog(dialogConfig);
                    return;
                }

                // Prerequisites met: re-enters with both checks skipped, which reaches the load
                // below.
                TriggerLoadLevelAction(levelLiteConfig, loadMode, newGame, skipDLCCheck, skipUnlockableCheck: true);
                return;
            }

            // The load is now committed. Start and continue get StickyPressed pointer priority,
            // and other buttons stop taking canvas input.
            _buttonStart.SetPointerEventPriority(UIPointerEventPriority.StickyPressed);
            _buttonContinue.SetPointerEventPriority(UIPointerEventPriority.StickyPressed);
            
            // StartOrContinue, used by continue and by restart, disables start and restart.
            // BrandNew, used by start, disables only restart, so continue keeps canvas input in
            // both cases.
            if(loadMode == LevelLoadMode.StartOrContinue)
            {
                _buttonStart.SetCanvasInteractable(false);
                _buttonRestart.SetCanvasInteractable(false);
            }
            else
            {
                _buttonRestart.SetCanvasInteractable(false);
            }

            // newGame overrides the mode, so restart arrives as StartOrContinue and is loaded as
            // BrandNew.
            _loadLevelAction(levelLiteConfig, newGame ? LevelLoadMode.BrandNew : loadMode);
        }
        
        void RefreshFriends()
        {
            var metagame = debugRunAsMainMenu ? MainMenu.Instance.CoreServices.Metagame : Metagame.Instance;

            // Copies FriendsData into a new list of (key, value) tuples so it can be sorted
            // locally.
            var friendsData = metagame.OnlineMetadataHandler.FriendsData.Select(f => (f.Key, f.Value)).ToList();

            //most recently saved friends first
            friendsData.Sort((f1, f2) => f2.Item2.Header.LastUpdateTime.CompareTo(f1.Item2.Header.LastUpdateTime));

            for(int i = 0; i < _avatarImageList.Count; i++)
            {
                var avatar = _avatarImageList[i];

                // Avatar slot i shows the i-th most recently updated friend. Slots past the friend
                // count, or with a null key, are hidden, and friends beyond the avatar count get
                // no slot.
                var hasFriend = i < friendsData.Count && friendsData[i].Item1 != null;

                avatar.gameObject.SetActive(hasFriend);

                if(hasFriend)
                {
                    avatar.SetPlatform(friendsData[i].Item1);
                    avatar.Scaling.enabled = false;
                }
            }
        }
        
        void ShowGamerCardForCurrentFocus()
        {
            // The selected component must be an avatar image under one of the _avatarImageList
            // entries, or First throws InvalidOperationException.
            var friend = _avatarImageList.First(x => UIExtensions.FindSelectedComponent<UIPlatformAvatarImage>().transform.IsChildOf(x.transform));

            var index = _avatarImageList.IndexOf(friend);

            var friendsData = _onlineMetadataHandler.FriendsData.Select(f => (f.Key, f.Value)).ToList();

            // A slot with no matching friend entry, or a null key, opens no profile.
            if(index >= friendsData.Count || friendsData[index].Item1 == null)
            {
                return;
            }

            var friendData = friendsData[index];
            
            // Opens the platform profile using the friend's ID and alias name.
            PlatformRoot.Instance.CoreServices.OnlineService.ShowPlayerProfile(friendData.Item1.ID, friendData.Item1.AliasName);
        }
        
        void OnLatestFriendsDataReceived()
        {
            // Refreshes the avatars and returns the courses panel to its first page.
            RefreshFriends();
            
            _currentCoursesPage = 0;
            UpdateCoursesPages();
        }

        void OnFriendsPageLeft()
        {
            ChangeFriendsFocus(false);
        }

        void OnFriendsPageRight()
        {
            ChangeFriendsFocus(true);
        }

        void ChangeFriendsFocus(bool focusOnFriends)
        {
            // Only flips IsFocusOnFriends: paging left sets false and right sets true, and
            // repeating the current value does nothing.
            if (IsFocusOnFriends == focusOnFriends)
            {
                return;
            }

            IsFocusOnFriends = focusOnFriends;
        }
    }
}
