using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Wraps GalmeVo manager (or mocked singleton) to take care of initialisation ordering
///
/// This should be instantiated in the title bootstrapping process so that the singleton reference
/// is created well before any other scripts try to access it through API calls.
/// </summary>
public class OnlineManager : MustCallDestroy
{
	/// <summary>
	/// This is a plain delegate field, not an event, so assigning with = replaces every handler
	/// already attached.
	/// </summary>
	public Action<DebugWindowManager.DebugWindow> OnDisplayDebugInfo;

	public readonly OnlineConfig Config;

	/// <summary>
	/// Compile-time constant, so any branch tested on it is fixed when the game is built.
	/// </summary>
	private const bool OnlineDisableStatic = false;

	private GalmeVoManager _galmeVo;

	private ModIOManager _modIO;

	/// <summary>
	/// Compile-time constant, so any branch tested on it is fixed when the game is built.
	/// </summary>
	private const bool TwitchAvailable = true;

	private GameTwitchConnection _twitch;

	/// <summary>
	/// Only this class can assign it. Coroutines started on it stop if that behaviour is disabled
	/// or destroyed.
	/// </summary>
	public MonoBehaviour BehaviourToRunCoroutinesOn
	{
		get;
		private set;
	}

	/// <summary>
	/// Get-only, so it can be assigned only during construction.
	/// </summary>
	public OnlineFileCache<PlayFabDataFile> DataFiles
	{
		get;
	}

	/// <summary>
	/// Whether the online services are reached: Offline until Initialise or ManuallyLogin starts
	/// them.
	/// </summary>
	public ConnectivityState ConnectivityState { get; private set; }

	/// <summary>
	/// Raised with the new state each time the connectivity state changes.
	/// </summary>
	public event Action<ConnectivityState> OnConnectivityStateChanged;

	private void SetConnectivityState(ConnectivityState state)
	{
		if (ConnectivityState == state)
		{
			return;
		}
		ConnectivityState = state;
		OnConnectivityStateChanged?.Invoke(state);
	}

	/// <summary>
	/// Starts the online services again at the player's request.
	/// </summary>
	public void ManuallyLogin()
	{
		Initialise();
	}

	public void ShutDown()
	{
		SetConnectivityState(ConnectivityState.Offline);
	}

	/// <summary>
	/// The behaviour given is the one the online coroutines run on.
	/// </summary>
	public OnlineManager(MonoBehaviour behaviourToRunCoroutinesOn)
	{
		BehaviourToRunCoroutinesOn = behaviourToRunCoroutinesOn;
		Config = (behaviourToRunCoroutinesOn as GameApp)?.Config?.OnlineConfig;
		Singleton.Set(this);
	}

	/// <summary>
	/// Starts the online services: the PlayFab set-up runs as a coroutine on the behaviour; the
	/// GalmeVo manager is made, registered and set up once, then signs in with the saved sign-in
	/// (if any), and the connectivity state follows that sign-in.
	/// </summary>
	public void Initialise()
	{
		SetConnectivityState(ConnectivityState.InProgress);
		if (_galmeVo == null)
		{
			_galmeVo = new GalmeVoManager();
			_galmeVo.OnUnlockableUnlocked += ContentUnlockableManager.OnUnlockableUnlocked;
			Singleton.Set(_galmeVo);
		}
		string endPoint = Config != null && !string.IsNullOrEmpty(Config.GalmeVoEndPoint) ? Config.GalmeVoEndPoint : Environment.GetEnvironmentVariable("GALMEVO_ENDPOINT");
		_galmeVo.Initialise(BehaviourToRunCoroutinesOn, new SaveUpload(), new GalmeVo.ConnectionInfo(Application.companyName, Application.productName, null, endPoint));
		IEnumerator initPlayFab = OnlineManagerInitPlayFab(GetPlayFabConfig(Config));
		if (initPlayFab != null && BehaviourToRunCoroutinesOn != null)
		{
			BehaviourToRunCoroutinesOn.StartCoroutine(initPlayFab);
		}
		BehaviourToRunCoroutinesOn?.StartCoroutine(SignInGalmeVo());
	}

	private IEnumerator SignInGalmeVo()
	{
		_galmeVo.OnPostGameAppLogin();
		while (_galmeVo.IsBusy)
		{
			yield return null;
		}
		SetConnectivityState(_galmeVo.state == GalmeVoManager.State.Online ? ConnectivityState.Online : ConnectivityState.Offline);
	}

	private static PlayFabManager PlayFabInstance
	{
		get
		{
			return null;
		}
	}

	public GalmeVoManager GalmeVo
	{
		get
		{
			return _galmeVo;
		}
	}

	public IModIO ModIO
	{
		get
		{
			return null;
		}
	}

	public static bool TwitchEnabled
	{
		get
		{
			return default(bool);
		}
	}

	private PlayFabConfig GetPlayFabConfig(OnlineConfig config)
	{
		return null;
	}

	/// <summary>
	/// Returns an iterator, which does nothing until something steps through it, such as
	/// StartCoroutine.
	/// </summary>
	private static IEnumerator OnlineManagerInitPlayFab(PlayFabConfig config)
	{
		return null;
	}

	public override void Destroy()
	{
	}

	public static IPlatformAccount PlatformAccount
	{
		get
		{
			return null;
		}
	}

	private static bool IsConnected()
	{
		return default(bool);
	}

	public static bool IsInitialized()
	{
		return default(bool);
	}

	public static OnlinePlayerID GetLocalPlayerID()
	{
		return default(OnlinePlayerID);
	}

	public static IPlatformPlayerInfo GetLocalPlayerInfo()
	{
		return null;
	}

	public static IPlatformPlayerInfo GetPlayerInfo(OnlinePlayerID onlineID)
	{
		return null;
	}

	public static bool IsLoggedOn(bool includePlayFabCheck = true)
	{
		return default(bool);
	}

	/// <summary> Get the current users friends list </summary>
	/// <param name="includeLeaderboardOnly"> Include friends that are only associated with the leaderboard (no games) </param>
	public static List<OnlinePlayerID> GetFriendPlayerIDs(bool includeLeaderboardOnly)
	{
		return null;
	}

	/// <summary> This is a check for downtime or planned events. Not SLA </summary>
	public static void TryRequestNews(Action<bool> onCompletedHandler)
	{
	}

	public static void TryRequestTitleData()
	{
	}

	/// <summary>
	/// The three indices together select one objective. The result arrives through callback, not as
	/// a return value.
	/// </summary>
	public static void TryRequestCommunityObjectiveLeaderboard(int projectIndex, int trackIndex, int objectiveIndex, Action<int> callback)
	{
	}

	public static void TrySubmitCommunityObjectiveLeaderboard(int projectIndex, int trackIndex, int objectiveIndex)
	{
	}

	/// <summary> Late inited, controlled by PostGameUserDataManager  </summary>
	public void OnPostGameAppLogin(UserProfile userProfile)
	{
	}

	/// <summary> The local content manager will test for a download cache existing and create one if missing </summary>
	public void InitModIO(bool createStorageIfMissing, [global::System.Runtime.InteropServices.OptionalAttribute] Action<bool> onCompleted)
	{
	}

	public void Update()
	{
	}

	public void UpdateTwitch()
	{
	}
}
