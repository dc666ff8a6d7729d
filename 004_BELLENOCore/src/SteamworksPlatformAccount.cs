using System;
using System.Collections;
using System.Collections.Generic;
using Steamworks;

namespace BELLENO.Core
{
	/// <summary>
	/// The Steam user as the game's account: the user is signed in to Steam before the game starts,
	/// so Login only records them and their player info. Steam needs no connection request and puts
	/// no bar on user content.
	/// </summary>
	public class SteamworksPlatformAccount : IPlatformAccount
	{
		private readonly Dictionary<OnlinePlayerID, IPlatformPlayerInfo> _playerInfos = new Dictionary<OnlinePlayerID, IPlatformPlayerInfo>();

		private bool _initialized;

		public Action OnUserLoggedIn { get; set; }

		public Action OnUserLoggedOut { get; set; }

		public Action OnUserLoginAborted { get; set; }

		public Action OnActiveUserChanged { get; set; }

		public Action OnPlayerIDRefreshed { get; set; }

		public Action OnFriendsListUpdated { get; set; }

		public Action OnBlockListUpdated { get; set; }

		public OnlinePlayerID GetLocalPlayerID()
		{
			// Builds a new ID on every call from the Steam ID and the persona name as it is at
			// that moment.
			return new OnlinePlayerID(SteamUser.GetSteamID().m_SteamID, SteamFriends.GetPersonaName());
		}

		public bool IsLocalPlayerIDAnonymous() { return false; }

		public IPlatformPlayerInfo GetPlayerInfo(OnlinePlayerID playerID)
		{
			// An unknown player gives null rather than an exception.
			return _playerInfos.TryGetValue(playerID, out IPlatformPlayerInfo info) ? info : null;
		}

		/// <summary>
		/// Returns the live dictionary, not a copy, so callers that change it change this account's
		/// state.
		/// </summary>
		public Dictionary<OnlinePlayerID, IPlatformPlayerInfo> GetAllPlayerInfos() { return _playerInfos; }

		public int GetFriendCount() { return SteamFriends.GetFriendCount(EFriendFlags.k_EFriendFlagImmediate); }

		public void Login()
		{
			// If Steam is not signed on, nothing is recorded and _initialized is not set.
			if (!SteamUser.BLoggedOn())
			{
				OnUserLoginAborted?.Invoke();
				return;
			}
			OnlinePlayerID localPlayer = GetLocalPlayerID();
			// Indexer assignment, so logging in again replaces the local player's entry instead of
			// throwing on a duplicate key.
			_playerInfos[localPlayer] = new PlatformPlayerInfoDefault(localPlayer, true, true, false, localPlayer.AliasName, localPlayer.AliasName, null);
			// Set only after the local player is recorded, so a true IsInitialized means the entry
			// was stored.
			_initialized = true;
			OnUserLoggedIn?.Invoke();
		}

		public bool IsInitialized() { return _initialized; }

		public bool IsLoggedOn() { return SteamUser.BLoggedOn(); }

		/// <summary>
		/// Being connected is the same test as being logged on.
		/// </summary>
		public bool IsConnected() { return SteamUser.BLoggedOn(); }

		public bool SupportsConnectionRequest() { return false; }

		public bool ConnectionRequestInProgress() { return false; }

		public IEnumerator SubmitConnectionRequest() { yield break; }

		/// <summary>
		/// Always false while Steam is signed off, whatever ID is passed.
		/// </summary>
		public bool IsUserLoggedIn(OnlinePlayerID currentUser) { return IsLoggedOn() && currentUser == GetLocalPlayerID(); }

		public void OpenPlayerCardForUser(OnlinePlayerID user)
		{
			// "steamid" opens the Steam overlay on that user's profile.
			SteamFriends.ActivateGameOverlayToUser("steamid", new CSteamID(user.ID));
		}

		public IEnumerator GetUGCPrivilege(bool checkOnly, Action<bool> result)
		{
			// The privilege is always granted. The callback runs on the first step, so the
			// coroutine ends in one step.
			result?.Invoke(true);
			yield break;
		}

		public IEnumerator BeginUGCAction(bool checkOnly, Action<UGCOperationToken> result)
		{
			// Hands back a default token, which EndUGCAction ignores.
			result?.Invoke(new UGCOperationToken());
			yield break;
		}

		public void EndUGCAction(UGCOperationToken token) { }
	}
}
