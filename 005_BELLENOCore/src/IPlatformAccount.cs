/*
 * Declares what a platform backend provides for the local player's account: identity, login and
 * connection state, player-info lookup, friend and block lists, and user-generated-content
 * permission. Changes arrive through settable Action properties, where plain assignment replaces
 * an earlier handler and += adds to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace BELLENO.Core
{
	public interface IPlatformAccount
	{
		OnlinePlayerID GetLocalPlayerID();

		bool IsLocalPlayerIDAnonymous();

		Action OnUserLoggedIn { get; set; }

		Action OnUserLoggedOut { get; set; }

		Action OnUserLoginAborted { get; set; }

		Action OnActiveUserChanged { get; set; }

		IPlatformPlayerInfo GetPlayerInfo(OnlinePlayerID playerID);

		Dictionary<OnlinePlayerID, IPlatformPlayerInfo> GetAllPlayerInfos();

		int GetFriendCount();

		Action OnPlayerIDRefreshed { get; set; }

		Action OnFriendsListUpdated { get; set; }

		Action OnBlockListUpdated { get; set; }

		void Login();

		bool IsInitialized();

		bool IsLoggedOn();

		bool IsConnected();

		bool SupportsConnectionRequest();

		bool ConnectionRequestInProgress();

		IEnumerator SubmitConnectionRequest();

		bool IsUserLoggedIn(OnlinePlayerID currentUser);

		void OpenPlayerCardForUser(OnlinePlayerID user);

		IEnumerator GetUGCPrivilege(bool checkOnly, Action<bool> result);

		/// <summary>
		/// The token handed to the result callback is the one to pass later to EndUGCAction.
		/// </summary>
		IEnumerator BeginUGCAction(bool checkOnly, Action<UGCOperationToken> result);

		void EndUGCAction(UGCOperationToken token);
	}
}
