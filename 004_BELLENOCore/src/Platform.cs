/*
 * Connects the game's platform layer to Steam. InitialiseInternal starts the Steam API, registers
 * for overlay and auth-ticket callbacks, builds the account, achievement, storage and
 * rich-presence wrappers, and attaches an on-screen keyboard object. The wrapper properties stay
 * null until it has run. Steam callbacks reach the rest of the game only as NotificationCentre
 * posts. DLC checks ask SteamApps by the Steam app id in each DLC config, and Steam's UI language
 * name is turned into a Unity SystemLanguage through a static lookup table.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Steamworks;
using UnityEngine;

namespace BELLENO.Core
{
    /// <summary>
    /// Steam-backed implementation of the platform layer: starts and stops the Steam API, relays
    /// overlay and auth-ticket callbacks as notifications, asks Steam whether each DLC is installed
    /// and owned, and reports every other DLC and store feature as unsupported.
    /// </summary>
    public partial class Platform : PlatformBase<Platform>
    {
        /// <summary>
        /// The store families the game tells apart, such as for the name of the store to show.
        /// </summary>
        public enum PlatformType
        {
            Main,
            Steam,
            Nintendo,
            Sony,
            Microsoft
        }

        private PlatformConfig _platformConfig;

        /// <summary>
        /// These four wrappers are created in InitialiseInternal and exposed through the Account,
        /// Achievements, Storage and RichPresence properties, which return null before then.
        /// </summary>
        private SteamworksPlatformAccount _account;
        private SteamworksAchievements _achievements;
        private SteamworksStorage _storage;
        private SteamworksRichPresence _richPresence;

        private PlatformRemoteConsole _console;

        /// <summary>
        /// Kept in a field so the registration stays referenced while the platform lives;
        /// TerminateInternal disposes it before shutting Steam down.
        /// </summary>
        private Callback<GameOverlayActivated_t> _overlayActivatedCallback;

        /// <summary>
        /// The first reports whether Steam issued a session ticket, the second whether a ticket
        /// check succeeded.
        /// </summary>
        private Callback<GetAuthSessionTicketResponse_t> _authSessionTicketResponseCallback;
        private Callback<ValidateAuthTicketResponse_t>   _validAuthTicketResponseCallback;
        private Dictionary<string, AppId_t> _dlcAppIds;

        private bool _authSessionValid;
        private byte[] _authTicketStorage = new byte[1024];
        private uint _authTicketLength;
        private HAuthTicket _authTicketToken = HAuthTicket.Invalid;
        private Double _timeAuthTicketRequested;
        private bool _authTicketReceived;

        public override PlatformConfig Config => _platformConfig;
        public override IPlatformAccount Account => _account;
        public override IPlatformAchievements Achievements => _achievements;
        public override IPlatformStorage Storage => _storage;
        public override IPlatformRichPresence RichPresence => _richPresence;
        
        /// <summary>
        /// Each optional store feature is reported as unsupported, so callers that test these flags
        /// skip the matching calls below, which do nothing here.
        /// </summary>
        public override bool SupportsLoadingPriorToLogin => false;
        public override bool SupportsOpeningStorePageForDLC => false;
        public override bool SupportsRequestingDLCInstallation => false;
        public override bool SupportsQueryingDLCPurchased => false;
        public override bool SupportsPreferencesPriorToLogin => false;
        public override bool UsingSteam => true;

        /// <summary>
        /// Whether the set-up of a player new to the store is still running: never.
        /// </summary>
        public bool IsNewPlayerUpdating => false;

        public override void Update()
        {
            base.Update();
        }
        
        protected override void InitialiseInternal()
        {
            // Steam is started before anything else here, because the later steps register for its
            // callbacks and build objects that call into it.
            SteamAPI.Init();
            _overlayActivatedCallback = Callback<GameOverlayActivated_t>.Create(OnOverlayActivated);
                
            _authSessionTicketResponseCallback = Callback<GetAuthSessionTicketResponse_t>.Create(OnAuthTicketResponse);
            _validAuthTicketResponseCallback = Callback<ValidateAuthTicketResponse_t>.Create(OnValidAuthTicketResponse);

            _account = new SteamworksPlatformAccount();
            _achievements = new SteamworksAchievements();
            _storage = new SteamworksStorage();
            _richPresence = new SteamworksRichPresence();
            // Must run before any SetRichPresence call, since that looks each identifier up in the
            // map built here.
            _richPresence.Initialise();

            AttachOSK();
        }

        /// <summary>
        /// Each call creates a new "OSK Container" GameObject, so calling it again adds a second
        /// keyboard component.
        /// </summary>
        public void AttachOSK(Func<bool> test = null)
        {
            GameObject go = new GameObject("OSK Container");
            SteamworksOSK osk = go.AddComponent<SteamworksOSK>();
            
            // With no test given, the component keeps its own default for _useDummyOSK.
            if (test != null) osk._useDummyOSK = test;
        }
        
        protected override void TerminateInternal()
        {
            _overlayActivatedCallback.Dispose();
            SteamAPI.Shutdown();
        }

        private void OnOverlayActivated(GameOverlayActivated_t param)
        {
            // Steam sends the flag as a number: 1 means the overlay opened, and any other value is
            // posted as false.
            bool active = (param.m_bActive == 1);
            NotificationCentre.PostNotification(this, GlobalEvents.Platform.OverlayActive, active);
        }

        private void OnAuthTicketResponse(GetAuthSessionTicketResponse_t param)
        {
            // _authSessionValid ends up false on both branches. Only a failure is announced here;
            // success is posted later, when the validation callback reports OK.
            if (param.m_eResult==EResult.k_EResultOK)
            {
                _authSessionValid = false;
                _timeAuthTicketRequested = GlobalTimer.RealtimeSinceStartupAsFloat;
            }
            else
            {
                _authSessionValid = false;
                NotificationCentre.PostNotification(this, GlobalEvents.Platform.OnAuthSessionTicketFail);
            }
        }
        
        private void OnValidAuthTicketResponse(ValidateAuthTicketResponse_t param)
        {
            // Any other response, whatever its reason, is posted as the same failure notification.
            if (param.m_eAuthSessionResponse == EAuthSessionResponse.k_EAuthSessionResponseOK)
            {
                NotificationCentre.PostNotification(this, GlobalEvents.Platform.OnAuthSessionTicketSuccess);
            }
            else
            {
                NotificationCentre.PostNotification(this, GlobalEvents.Platform.OnAuthSessionTicketFail);
            }
        }
        
        public override bool IsAvailable(PlatformFlag flag)
        {
            // Every flag is reported available, whatever its value.
            return true;
        }
        
        protected override bool IsDLCInstalledInternal(IDLCConfig dlcConfig)
        {
            // The check uses the config's Steam app id, so a DLC is installed only if Steam says
            // that app id is present.
            return SteamApps.BIsDlcInstalled(new AppId_t(dlcConfig.Steam.AppId));
        }

        protected override bool IsDLCAvailableInternal(IDLCConfig dlcConfig)
        {
            // Store availability is not queried, so every DLC is reported as not available.
            return false;
        }

        /// <summary>
        /// A DLC counts as purchased when the Steam user owns its app id.
        /// </summary>
        protected override IEnumerator QueryPurchasedDLCs()
        {
            // A null DLCConfigs gives an empty loop. Results are keyed by DLCName, so two configs
            // with the same name leave the later one's answer. The coroutine finishes in a single
            // step.
            foreach (IDLCConfig dlcConfig in DLCConfigs ?? new IDLCConfig[0])
                _isDLCPurchased[dlcConfig.DLCName] = SteamApps.BIsSubscribedApp(new AppId_t(dlcConfig.Steam.AppId));
            yield break;
        }

        public override UnityEngine.SystemLanguage GetSystemLanguage_Internal()
        {
            // For example, "brazilian" maps to Portuguese, and a name missing from the table gives
            // SystemLanguage.Unknown.
            string steamLanguage = SteamUtils.GetSteamUILanguage();
            return Platform.SteamLanguageToSystemLanguage.GetValueOrDefault(steamLanguage, SystemLanguage.Unknown);
        }

        public override UnityEngine.SystemLanguage GetRecommendedLanguage_Internal()
        {
            // Uses the same lookup as GetSystemLanguage_Internal, so the recommendation is always
            // the Steam UI language.
            string steamLanguage = SteamUtils.GetSteamUILanguage();
            return Platform.SteamLanguageToSystemLanguage.GetValueOrDefault(steamLanguage, SystemLanguage.Unknown);
        }

        public override PublicBuildType IsPublicBuild()
        {
            return PublicBuildType.No;
        }

        public override IEnumerator OpenProductPageForDLC(IDLCConfig config)
        {
            // Ends at once without opening anything.
            yield break;
        }

        public override IEnumerator RequestDLCInstallation(IDLCConfig config, Action onSucces, Action<InstallErrors, string> onError)
        {
            // Ends at once; neither onSucces nor onError is invoked.
            yield break;
        }

        protected override bool TryGetMountPoint(string dlcName, out string mountPoint)
        {
            // No DLC has a mount point here, so callers get an empty string and false.
            mountPoint = "";
            return false;
        }

        public override bool CanOpenURL => false;

        /// <summary>
        /// Does nothing, in line with CanOpenURL being false.
        /// </summary>
        public override void OpenURL(string url)
        {
        }

        #region Mapping Steamworks language names to Unity's system language

        /// <summary>
        /// Keys are Steam's lowercase language names, matched with the default case-sensitive
        /// comparer. "portuguese" and "brazilian" both give Portuguese, and "spanish" and "latam"
        /// both give Spanish.
        /// </summary>
        private static Dictionary<string, SystemLanguage> SteamLanguageToSystemLanguage = new Dictionary<string, SystemLanguage>()
        {
            {
                "bulgarian", SystemLanguage.Bulgarian
            },
            { "czech", SystemLanguage.Czech },
            {
                "danish", SystemLanguage.Danish
            },
            { "dutch", SystemLanguage.Dutch },
            {
                "english", SystemLanguage.English
            },
            { "finnish", SystemLanguage.Finnish },
            {
                "french", SystemLanguage.French
            },
            { "german", SystemLanguage.German },
            {
                "greek", SystemLanguage.Greek
            },
            {
                "hungarian", SystemLanguage.Hungarian
            },
            { "italian", SystemLanguage.Italian },
            {
                "japanese", SystemLanguage.Japanese
            },
            { "korean", SystemLanguage.Korean },
            {
                "norwegian", SystemLanguage.Norwegian
            },
            { "polish", SystemLanguage.Polish },
            {
                "portuguese", SystemLanguage.Portuguese
            },
            { "brazilian", SystemLanguage.Portuguese },
            { "romanian", SystemLanguage.Romanian },
            {
                "russian", SystemLanguage.Russian
            },
            { "spanish", SystemLanguage.Spanish },
            {
                "swedish", SystemLanguage.Swedish
            },
            { "thai", SystemLanguage.Thai },
            {
                "turkish", SystemLanguage.Turkish
            },
            { "ukrainian", SystemLanguage.Ukrainian },
            {
                "latam", SystemLanguage.Spanish
            },
            { "schinese", SystemLanguage.ChineseSimplified },
            {
                "tchinese", SystemLanguage.ChineseTraditional
            }
        };
        #endregion
    }
}
