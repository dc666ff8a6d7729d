using System;
using System.Collections;
using System.Collections.Generic;
using GalmeVo;
using I2.Loc;
using BELLENO.Core;
using BELLENO.Core.Analytics;
using BELLENO.Core.Logging;
using static BELLENO.Core.Platform;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using BELLENO.Game;
using UnityEngine;
using Logger = BELLENO.Core.Logging.Logger;
using UnityObject = UnityEngine.Object;
using Random = UnityEngine.Random;

namespace JALTETOR
{
    public partial class GalmeVoManager : MustCallDestroy
    {
        /// <summary>
        /// LoggingIn is the only busy state. IsBusy and every login entry point check for it to
        /// block a second login starting.
        /// </summary>
        public enum State
        {
            Offline,
            LoggingIn,
            Online,
            None,
            CheckForUpdate,
            PostLogin,
            CreateRoom
        }
        public GalmeVo.GetUserDataRequest.SuccessResponse UserData => _userData;

        public event Action<UnlockableName> OnUnlockableUnlocked;
        public event Action OnLoginFailed;
        private Action<ConsumableRewardName> OnConsumableRewarded;
        private Action<GetUserDataRequest.SuccessResponse> OnUserDataUpdated;
        private Action OnLoggedIn;
        private Action OnLoggedOut;
        private Action OnStateChanged;
        
        /// <summary>
        /// The setter fires OnStateChanged on every assignment, even when the value is unchanged.
        /// Destroy writes _state directly, so no event is raised there.
        /// </summary>
        public State state
        {
            get => _state;
            set
            {
                _state = value;
                OnStateChanged?.Invoke();
            }
        }

        public IEnumerable<UnlockableName> g2gUnlockedUnlockables => _g2gUnlockedUnlockables;
        
        private UnlockablesManager UnlockablesManager => GalmeVoManager.Instance.Parent.UnlockablesManager;
        private ConsumableRewardsManager ConsumableRewardsManager => GalmeVoManager.Instance.Parent.ConsumableRewardsManager;
        private AnalyticsManager AnalyticsManager => GalmeVoManager.Instance.Parent.AnalyticsManager;

        public int UserId => _userId;

        /// <summary>
        /// This reports a write-back only while the handle field is set. The login's write-back and
        /// TriggerG2GWriteBack set it, and G2GWriteBackCoroutine clears it when it finishes normally.
        /// </summary>
        private bool isG2GWriteBackUnderway => _g2gWriteBackCoroutine != null;

        public static ConnectionInfo connectionInfo => productionConnectionInfo;

        public string userToken
        {
            get => preferences.userToken.StringValue;
            set => preferences.userToken.SetValue(value);
        }
        
        private LocalPreferences.GalmeVoPreferences preferences => GalmeVoManager.Instance.Parent.Preferences.GalmeVo;

        public bool IsBusy => _state == State.LoggingIn;
        /// <summary>
        /// Both the token and the user name must be non-empty. The refresh token is not checked.
        /// </summary>
        bool hasCachedCredentials =>
            preferences.userToken.StringValue != "" &&
            preferences.userName.StringValue != ""; 

        private static ConnectionInfo productionConnectionInfo = new ConnectionInfo();

        private readonly HashSet<UnlockableName> _g2gUnlockedUnlockables = new ();
        
        MonoBehaviour _behaviourToRunCoroutinesOn;
        IEnumerator _currCoroutineEnumerator;
        State _state = State.Offline;
        private int _userId;
        private GetUserDataRequest.SuccessResponse _userData;

        private IEnumerator _g2gWriteBackCoroutine;
        private bool _hasStartedG2GWriteBack;
        private bool _hasPendingG2GWriteback;
        private SaveUpload saveUpload;

        #region BELLENO.Core.Utils.MustCallDestroy implementations

        /// <summary>
        /// Safe to call more than once, because later calls return at the IsDestroyed check.
        /// </summary>
        public override void Destroy()
        {
            if (IsDestroyed)
            {
                return;
            }

            _behaviourToRunCoroutinesOn = null;
            _state = State.Offline;

            // Invoke Destroy last in case the user has their own listeners listening for an unregister event and unintentionally causing circular references.
            base.Destroy();
        }

        #endregion
        
        #region Game Lifecycle methods
        
        /// <summary>
        /// The checks run in this order: a disabled instance, then a login already in progress,
        /// then neither a pending write-back nor cached credentials. A pending write-back alone is
        /// enough to start auto-login.
        /// </summary>
        public void OnPostGameAppLogin()
        {
            if (GalmeVoManager.Instance.enabled == false)
            {
                Debug.Log($"(g2g) On post game app login but instance disabled, aborting");
                return;
            }
            if (_state == State.LoggingIn)
            {
                Debug.LogWarning("(g2g): On game app login being processed but GalmeVo is on state LoggingIn, no need to trigger auto login, aborting");
                return;
            }
            
            // If no credentials, we can stay offline
            if (_hasPendingG2GWriteback == false && hasCachedCredentials == false)
            {
                state = State.Offline;
                Debug.Log("(g2g): Coroutine start aborted by: hasCachedCredentials == false"); // Debug log...coroutine start attempted but we don't have credentials so why bother?
                return;
            }

            // Update state
            state = State.LoggingIn;
            
            Debug.Log("(g2g): Starting auto-login...");
            
            // Start auto login sequence
            _behaviourToRunCoroutinesOn.StartCoroutineAndStoreHandle(ref _currCoroutineEnumerator, AutoLoginCoroutine());
        }
        
        /// <summary>
        /// Returns false without changing state when there are no cached credentials or a login is
        /// already running. Unlike OnPostGameAppLogin, a pending write-back does not get past the
        /// credential check.
        /// </summary>
        public bool TryAutoLogin()
        {
            if (hasCachedCredentials == false)
            {
                Debug.Log("(g2g): Coroutine start aborted by: hasCachedCredentials == false"); // Debug log...coroutine start attempted but we don't have credentials so why bother?
                return false;
            }
            if (_state == State.LoggingIn)
            {
                Debug.LogWarning("(g2g): Coroutine start aborted by: _state == State.LoggingIn");
                return false;
            }
            
            
            state = State.LoggingIn;
            _behaviourToRunCoroutinesOn.StartCoroutineAndStoreHandle(ref _currCoroutineEnumerator, AutoLoginCoroutine());
            return true;
        } 
        
        
        #endregion
        
        #region Interface Methods

        /// <summary>
        /// State is set to LoggingIn before the coroutine starts, so a second call in the same
        /// frame is rejected.
        /// </summary>
        public void TryLogin(
            string username, 
            string password)
        {
            if (_state == State.LoggingIn)
            {
                Debug.Log("(g2g): Coroutine start aborted by: _state == State.LoggingIn");
                return;
            }
            
            state = State.LoggingIn;
            
            Debug.Log("Trying login as " + username);
            _behaviourToRunCoroutinesOn.StartCoroutineAndStoreHandle(ref _currCoroutineEnumerator, LoginCoroutine(username, password));
        }

        public void Logout()
        {
            Debug.Log("G2GManager attempting to logout");
            
            StopCurrentCoroutine();
            ClearLoginInfo();
            preferences.userName.SetValue("");
            preferences.userToken.SetValue("");
            WriteBackLocalPrefs();
            
            OnExitLoggedInAndActive();
        }

        #endregion

        #region Login coroutines

        /// <summary>
        /// _hasPendingG2GWriteback is cleared on entry and set again on exit, whatever the outcome.
        /// </summary>
        IEnumerator VerifyTokenCoroutine(bool requireConnection = true, bool isRefresh = false)
        {
            _hasPendingG2GWriteback = false;
            
            bool valid = true;
            
            // Verify token is working and obtain local user data
            JsonWebRequest verifyWebRequest = JsonWebRequest.Get(connectionInfo, "/v1/ingame/players/me", connectionInfo.ClientID, isRefresh);
            verifyWebRequest.Timeout(connectionInfo.timeout);
            verifyWebRequest.AddHeader("Authorization", "Bearer " + userToken);
            yield return verifyWebRequest.SendWebRequest();
            if (verifyWebRequest.Response.Status != ResponseStatus.Success)
            {
                // With NotConnected and requireConnection false, the credentials are kept and
                // valid stays true. The state then becomes Online with no fresh user data or
                // inventory.
                if (verifyWebRequest.Response.Status != ResponseStatus.NotConnected || requireConnection)
                {
                    DebugRenderer.LogMessage($"Authenticate Request Failed: {verifyWebRequest.Response.Message}");
                    ClearLoginInfo();
                    valid = false;
                }
            }
            else
            {
                // Preserve user specific data
                _userData = JsonUtility.FromJson<GetUserDataRequest.SuccessResponse>(verifyWebRequest.Response.Data);
                _userId = _userData.Id;

                // This is here to be able to handle when the top level is dev mode but player is not.
                bool playerIsInternal = _userData.role == User.Role.Dev || _userData.internal_tester;
                // Developer mode needs both an internal player (dev role or tester flag) and
                // InternalTesterMode already on.
                JsonWebRequest.IsTopLevelDeveloperMode = playerIsInternal && GalmeVoManager.Instance.InternalTesterMode;

                AnalyticsManager?.RegisterEvent($"g2g_token_verified");
                
                // Access user inventory and handle unlockables in accordance to owned store items
                // menu behaviour then complete
                yield return GetInventoryCoroutine();
            }
            
            // Success
            if (valid)
            {
                state = State.Online;
            }
            // Failed
            else
            {
                state = State.Offline;

                // should be able to keep this here and only show this message when (a) autologin fails (b) entering the password wrong also trips this 
                OnLoginFailed?.Invoke(); // failed despite having token!
            }

            _hasPendingG2GWriteback = true; // if desired, pass hasPendingG2GWriteback in as a param here, or trigger it separately
        }
        
        /// <summary>
        /// On failure this exits without changing state. The credentials are cleared unless the
        /// failure is NotConnected and requireConnection is false.
        /// </summary>
        IEnumerator RefreshTokenCoroutine(ConnectionInfo connectionInfo, string accessToken, string refreshToken, bool requireConnection)
        {
            var refreshTokenRequest = JsonWebRequest.Post(connectionInfo, "/oauth/token", connectionInfo.ClientID);
            refreshTokenRequest.Timeout(connectionInfo.timeout);

            GalmeVo.RefreshTokenRequest.Request request = new GalmeVo.RefreshTokenRequest.Request();
            request.client_id = connectionInfo.ClientID;
            request.grant_type = "refresh_token";
            request.refresh_token = refreshToken;

            refreshTokenRequest.AddBody(request);
            yield return refreshTokenRequest.SendWebRequest();
            if (refreshTokenRequest.Response.Status != ResponseStatus.Success)
            {
                // not connected but can tell from state of UI whether you're logged in or not
                // print next time player tries to login, that's where player listens for failure
                if (refreshTokenRequest.Response.Status != ResponseStatus.NotConnected || requireConnection)
                {
                    DebugRenderer.LogMessage($"Refresh Request Failed: {refreshTokenRequest.Response.Message}");

                    // Clear the saved credentials and return to login screen
                    ClearLoginInfo();
                }
                yield break;
            }

            else
            {
                // authenticate the token. this will give all relevant user info (playfab, steam, userid etc) for local display 
                var refreshData = JsonUtility.FromJson<RefreshTokenRequest.SuccessResponse>(refreshTokenRequest.Response.Data);
                
                // The new access token must be stored before VerifyTokenCoroutine runs, because
                // that coroutine reads userToken for its Bearer header.
                preferences.userToken.SetValue(refreshData.access_token);
                preferences.userName.SetValue(refreshData.user.username);
                preferences.refreshToken.SetValue(refreshData.refresh_token);

                // should run in separate coroutine here
                bool isRefresh = true;
                yield return VerifyTokenCoroutine(true, isRefresh);
            }
        }
        
        void ClearLoginInfo()
        {
            preferences.userToken.SetValue("");
            preferences.refreshToken.SetValue("");
            preferences.userName.SetValue("");
        }
        #endregion 
        
        #region Internal coroutine methods

        private IEnumerator AutoLoginCoroutine()
        {
            // The cached access token is sent in the password field, and isRefresh is true.
            yield return LoginCoroutine(preferences.userName.StringValue, userToken, true);
        }

        IEnumerator LoginCoroutine(string username, string password, bool isRefresh = false)
        {
            // if the user has set a preference that exists in ccf, send that to g2g as the game preference. if not or if unset,
            // use the default (steam) combination for this platform
            BELLENO.Game.PreferenceManager.SetPlatformPreferenceOrDefault(username);

            JsonWebRequest request = JsonWebRequest.Post(
                connectionInfo, 
                "/v1/ingame/players/login", 
                connector: connectionInfo.ClientID,
                isRefresh);
            LoginRequest.Request loginRequest = new LoginRequest.Request();
            loginRequest.username = username;
            loginRequest.password = password;
            loginRequest.game_player_identifier = BELLENO.Game.PreferenceManager.GetPlatformPreference();
            // The login asks for the Dev role when browserMode is on, and the Player role
            // otherwise.
            loginRequest.role = browserMode ? User.Role.Dev : User.Role.Player;
            request.Timeout(connectionInfo.timeout);
            request.AddBody(loginRequest);
            yield return request.SendWebRequest();
            // Only Fail records an analytics event and raises OnLoginFailed; NotConnected shows the
            // network error message. Every non-success status drops to Offline. A refused saved
            // token is first refreshed with the saved refresh token, which verifies the new one.
            switch (request.Response.Status)
            {
                case ResponseStatus.Success:
                    break;
                case ResponseStatus.Fail:
                    AnalyticsManager?.RegisterEvent($"g2g_login_failed {username}_{LoginRequest.Response.INVALID_CREDENTIAL_RESPONSE_CODE}");
                    if (isRefresh && preferences.refreshToken.StringValue != "")
                    {
                        yield return RefreshTokenCoroutine(connectionInfo, password, preferences.refreshToken.StringValue, true);
                        if (_state == State.Online)
                        {
                            yield return PostLoginCoroutine();
                            yield break;
                        }
                    }
                    // A refreshed token that failed its check was reported by VerifyTokenCoroutine.
                    bool reported = _state == State.Offline;
                    state = State.Offline;
                    if (!reported)
                        OnLoginFailed?.Invoke();
                    yield break;
                case ResponseStatus.NotConnected:
                    state = State.Offline;
                    GameApp.Instance?.ShowNetworkErrorMessage();
                    yield break;
                default:
                    state = State.Offline;
                    yield break;
            }

            var loginResponseData = JsonUtility.FromJson<LoginRequest.SuccessResponse>(request.Response.Data);

            AnalyticsManager?.RegisterEvent($"g2g_login_succeeded_{loginResponseData.user.username}");
            
            // store login info in ccf if user's game_player_identifier not set or steam is set. NB. steam username change not tested
            // what store login overrides anything in the ccf (should really be the default pref)
            if (loginResponseData.user.game_player_identifier == BELLENO.Game.PreferenceManager.GetPlatformPreference())
            {
                // calling here with default signature overriding the existing logged in username ccf setting
                BELLENO.Game.PreferenceManager.StoreLoginInfo(loginResponseData.user.username);   
            }

            // These are written before verification, which builds its Authorization header from
            // the stored userToken.
            preferences.userToken.SetValue(loginResponseData.user.access_token);
            preferences.userName.SetValue(loginResponseData.user.username);
            preferences.refreshToken.SetValue(loginResponseData.refresh_token);
            preferences.jwtToken.SetValue(loginResponseData.jwt);

            // ensure itnernal tester flag up to date - for g2g ingame this comes from the launcher in most cases
            preferences.internalTesterPerm.SetValue(loginResponseData.user.internal_tester);
            // Tester mode needs both the launcher dev-tools byte and the tester permission byte
            // equal to 1. Either value not being 1 turns it off.
            GalmeVoManager.Instance.InternalTesterMode = preferences.launcherDevToolsAccess.ByteValue == (byte) 1 && preferences.internalTesterPerm.ByteValue == 1;

            // Write to savefile
            if (saveUpload != null)
            {
                yield return saveUpload.WriteToSave(loginResponseData.user.access_token,
                    loginResponseData.user.vault_password,
                    loginResponseData.jwt);
            }
            
            // should run in separate coroutine here
            yield return VerifyTokenCoroutine(true, isRefresh);
            
            // We only successfully leave the login coroutine if all previous steps were successful
            if (_state == State.Online)
                yield return PostLoginCoroutine();
        }

        private IEnumerator PostLoginCoroutine()
        {
            Debug.Log("G2GManager has completed login");
            OnEnterLoggedInAndActive();
            yield break; // Run nothing here for now
        }
        
        /// <summary>
        /// Called when G2G has completed all login processes and player is fully logged in AND has menu active (does not refer to gamestate in any way)
        /// </summary>
        private void OnEnterLoggedInAndActive()
        {
            // Broadcast record to UI that login completed 
            state = State.Online;
            OnLoggedIn?.Invoke();
            
            // Analytics
            AnalyticsManager?.RegisterEvent($"OnEnterLoggedIn_AndActive");
            
            // Run various additional GalmeVo login processes:
            
            // Try to set up g2g write back
            Coroutine writeBack = _behaviourToRunCoroutinesOn.StartCoroutine(_g2gWriteBackCoroutine = G2GWriteBackCoroutine());
            _hasStartedG2GWriteBack = true;
            
            // Write saved settings
            WriteBackLocalPrefs();
        }
        
        /// <summary>
        /// Called when player logs out of g2g
        /// </summary>
        private void OnExitLoggedInAndActive()
        {
            Debug.Log($"(g2g): OnExitLoggedInAndActive called");
            
            // internal tester mode always false when logged out
            GalmeVoManager.Instance.InternalTesterMode = false;
            JsonWebRequest.IsTopLevelDeveloperMode = false;

            // Clear user specific data in case another user logs in
            _userData = null;
            
            // Clear locally stored unlockables - we are no longer logged in
            ClearUnlockedUnlockables();
            _g2gUnlockedUnlockables.Clear();
            
            // Broadcast record to UI that logout completed
            state = State.Offline;
            OnLoggedOut?.Invoke();

            // Clear all cached prefs
            preferences.DeleteAll();
            PlayerPrefs.Save();

            
           
            // Analytics
            AnalyticsManager?.RegisterEvent($"OnExitLoggedIn_AndActive");
        }
        #endregion

        #region Logged in Menu specific network methods

        IEnumerator GetUserDataCoroutine()
        {
            // Get any player data we want before we allow the user back into the menu
            // Progress 
            yield return new WaitForSeconds(0.1f);
        }
        
        IEnumerator GetInventoryCoroutine()
        {
            JsonWebRequest request = JsonWebRequest.Get(connectionInfo, "/users/me/inventory", connectionInfo.ClientID);
            request.Timeout(connectionInfo.timeout);
            request.AddHeader("Authorization", "Bearer " + userToken);
            yield return request.SendWebRequest();
            if (request.Response.Status != ResponseStatus.Success)
            {
                DebugRenderer.LogMessage($"Inventory request data Request Failed: {request.Response.Message}");
                yield break;
            }
            
            DictionaryResponse<InventoryItem> response = JsonUtility.FromJson<DictionaryResponse<InventoryItem>>(request.Response.Data);
                
            // Update our list of inventory items
            foreach (var inventoryItem in response.data)
            {
                // A null name means the key is not a consumable, so the item is unlocked by key
                // instead.
                var consumableRewardName = ConsumableRewardNames.ConsumableNameFromIdenfier(inventoryItem.key);
                bool isConsumable = consumableRewardName != null;

                // Check we haven't reached max uses
                bool isMaxed = inventoryItem.quantity >= inventoryItem.max_uses;

                // Unlockables can always be made available to use, it is up to the game integration
                // to decide whether an unlockable has been consumed or whether it can be used any
                // arbitrary number of times.
                if (isConsumable == false)
                {
                    UnlockablesManager.UnlockByKey(inventoryItem.key);
                    continue;
                }

                // If we have exceeded maximum uses for the given item do not provided the ability 
                // for it to be used. In theory this should be an edge case where the player does not
                // dispose of a reward prior to starting a new multibucks consuming - ie. Adverts.
                bool hasGivenReward = TryGiveConsumableReward(consumableRewardName.Value, is_consumed: isMaxed);
            }
        }
        
        /// <summary>
        /// Any id up to and including 1000, negative ones too, counts as a g2g unlockable.
        /// </summary>
        private bool IsG2GUnlockable(UnlockableName unlockableName)
        {
            // Only bore through if it's an unlockable from addressables or if it's a skin
            bool returnValue = (int) unlockableName <= 1000;
            return returnValue;
        }

        private void TryUnlockUnlockable(UnlockableName unlockableName)
        {
            // We only want to relock unlockables if they have come from g2g, we do not want to permanently lock out any dev unlockables - we should replace local saved files once G2G has given dispatch
            // Plus we dont need to update the g2gUnlockables list here as something is already processing the local file so we just need to tell Dispatch about it
            if (IsG2GUnlockable(unlockableName) == false)
            {
                // Non-g2g items are unlocked locally and never added to _g2gUnlockedUnlockables.
                UnlockablesManager.SetLockedState(unlockableName, UnlockablesManager.LockState.Unlocked);
                Debug.Log($"Local Unlockable instructing to unlock: {unlockableName},this is a nonG2G item though");
                return;
            }
            
            Debug.Log($"g2g:  TryUnlockUnlockable: {unlockableName}. g2gUnlockedUnlockables add: {_g2gUnlockedUnlockables.Count}.");

            _g2gUnlockedUnlockables.Add(unlockableName);
            

            // The set is updated even when offline, but listeners are told only while Online.
            if (state == State.Online)
            {
                OnUnlockableUnlocked?.Invoke(unlockableName);
                return;
            }

            Debug.LogWarning("g2g: TryUnlockUnlockable is trying to unlock an unlockable even though G2GManager.state != state.Online.");
        }

        /// <summary>
        /// Names are collected first and relocked afterwards, so the unlocked collection is not
        /// changed while its enumerator is still in use.
        /// </summary>
        void ClearUnlockedUnlockables()
        {
            IEnumerator<UnlockableName> unlockedUnlockables = UnlockablesManager.UnlockedUnlockables.GetUnlockables();

            List<UnlockableName> g2gUnlockableNamesToLockAgain = new List<UnlockableName>();
            while (unlockedUnlockables.MoveNext())
            {
                UnlockableName unlockableName = unlockedUnlockables.Current;
                if (IsG2GUnlockable(unlockableName))
                {
                    g2gUnlockableNamesToLockAgain.Add(unlockableName);
                }
            }

            foreach (UnlockableName unlockableName in g2gUnlockableNamesToLockAgain)
            {
                UnlockablesManager.SetLockedState(unlockableName, UnlockablesManager.LockState.Locked);
            }
        }

        
        #endregion
        
        #region Consumable Rewards


        private bool IsG2GReward(ConsumableRewardName rewardName)
        {
            // Ids below the custom minimum belong to g2g. Custom rewards are refused by
            // TryGiveConsumableReward.
            return (int)rewardName < ConsumableRewardsManager.CONSUMABLE_REWARD_CUSTOM_ID_MIN;
        }
        
        private bool TryGiveConsumableReward(ConsumableRewardName consumableRewardName, bool is_consumed)
        {
            if (IsG2GReward(consumableRewardName) == false)
            {
                return false;
            }
            
            ConsumableRewardsManager.GiveConsumableReward(consumableRewardName, is_consumed);
            ConsumableRewardsManager.GetDataForConsumableReward(consumableRewardName,
                actionOnRewardComplete: OnConsumableRewardConsumed);

            return true;
        }

        private void OnConsumableRewardConsumed(ConsumableRewardName consumableRewardName)
        {
            OnConsumableRewarded?.Invoke(consumableRewardName);
        }
        #endregion
        #region Write back methods

        /// <summary>
        /// Calls that arrive during a running write-back only set the pending flag, which makes the
        /// running loop do one more pass instead of starting another coroutine.
        /// </summary>
        public void TriggerG2GWriteBack()
        {
            // if writeback already started, just catch the _hasPendingG2GWriteback flag when it's complete and let it roll over in the corouteine
            if (isG2GWriteBackUnderway && _hasStartedG2GWriteBack)
            {
                _hasPendingG2GWriteback = true;
                Debug.Log($"(g2g): TriggerG2GWriteBack() called but we're already writing back - waiting for finish then doing another back");
                return;
            }

            // Edge case safety net: If we aren't logged in and active we don't want to start calling any game bridge things, they WILL fail hard if called outside a game context:
            if (_state != State.Online)
            {
                // In most cases it will be safe to abort write back - if OnEnterLoggedInAndActive was triggered G2G has been set up correctly afterwards and will correctly reapply all previously unlocked unlockables
                Debug.LogWarning("(g2g): TriggerG2GWriteBack() called but G2GManager is not fully 'Online', aborting. OnEnterLoggedInAndActive always sets this up automntically if doesnt throw error or somehow didnt get called after login");
                return;
            }
            
            // Reached when a write-back is stored but _hasStartedG2GWriteBack is false. The old
            // run is stopped before the new one starts.
            if (isG2GWriteBackUnderway)
            {
                _behaviourToRunCoroutinesOn.StopCoroutine(_g2gWriteBackCoroutine);
            }
            _g2gWriteBackCoroutine = G2GWriteBackCoroutine();
            _behaviourToRunCoroutinesOn.StartCoroutine(_g2gWriteBackCoroutine);
        }
        
        private IEnumerator G2GWriteBackCoroutine()
        {
            Debug.Log("(g2g) Started G2GWriteBackCoroutine");

            int writeBackPass = 0;
            UserInventoryInterface.SetUploadingState();
            
            int userId = GalmeVoManager.Instance.UserId;
            // A negative userId ends the coroutine before any pass runs.
            if (userId < 0)
            {
                Debug.LogError($"(g2g): We can't do the g2g unlockables write-back at present because the userId we have is {userId}. Something is wrong.");
                yield break;
            }
            
            IEnumerator<UnlockableName> unlockedUnlockables;

            // Returns false for non-g2g names. G2G names are passed to TryUnlockUnlockable only
            // when they are not already in the set, so a pass does not re-announce them.
            bool giveG2GUnlockable(UnlockableName unlockableName)
            {
                if (!IsG2GUnlockable(unlockableName))
                {
                    return false;
                }

                if (!_g2gUnlockedUnlockables.Contains(unlockableName))
                {
                    TryUnlockUnlockable(unlockableName);
                }
                return true;
            }

            do
            {
                // reset so that if triggered during this cycle it'll run one more time
                _hasPendingG2GWriteback = false;
                
                // update unlocked status of unlockables after we receive list of unlockables the player does have
                unlockedUnlockables = UnlockablesManager.UnlockedUnlockables.GetUnlockables();
                List<UnlockableName> nonLockedUnlocked = new List<UnlockableName>();
                while (unlockedUnlockables.MoveNext())
                {
                    // at this point, we're assuming that an unlockable in the inventory is purchased somewhere in the game or is a debug
                    if (!giveG2GUnlockable(unlockedUnlockables.Current))
                    {
                        nonLockedUnlocked.Add(unlockedUnlockables.Current);
                    }
                }

                // Every name not handled as g2g is set back to Unlocked.
                foreach (UnlockableName item in nonLockedUnlocked)
                {
                    if (IsG2GUnlockable(item))
                    {
                        _g2gUnlockedUnlockables.Add(item);
                    }

                    UnlockablesManager.SetLockedState(item, UnlockablesManager.LockState.Unlocked);
                }

                // give player any g2g rewards. there's currently no way to get this, so force true
                ConsumableRewardsManager.GetConsumableRewardsNames(can_uncollect: true)
                    .ForEach(reward => TryGiveConsumableReward(reward, false));

                // Waits one frame between passes, so triggers from other code can set the pending
                // flag before the loop condition is checked.
                yield return 0;
                
                UserInventoryInterface.SetProgressState(1, writeBackPass);
            }
            while (_hasPendingG2GWriteback);
            
            Debug.Log("(g2g) Finished login. Game is now setup to automatically write out ccf backtrack to ccf");
            // Clearing the handle marks the write-back idle for isG2GWriteBackUnderway.
            _g2gWriteBackCoroutine = null;
            
            UserInventoryInterface.SetCompleteState();
        }
        

        private void WriteBackLocalPrefs()
        {
            GalmeVoManager.Instance.Parent.Preferences.SaveToFile();
        }
        
        void OnPlatformUserLoggedOut()
        {
            Logout();
        }


        #endregion

        public void RegisterConsoleCommands()
        {
        }

        public void UnregisterConsoleCommands()
        {
        }
    }
}
