/*
 * Declares read-only details of one player as seen by the platform, with an update event, a
 * coroutine-style icon loader and a call to clear the icon.
 */
using System;
using System.Collections;
using UnityEngine;

namespace BELLENO.Core
{
	public interface IPlatformPlayerInfo
	{
		OnlinePlayerID PlayerID { get; }

		bool IsLocalPlayer { get; }

		bool IsOnline { get; }

		string DisplayName { get; }

		string OnlineName { get; }

		Sprite DisplayIcon { get; }

		bool CommunicationBlocked { get; }

		event EventHandler<PlayerInfoUpdatedState> OnPlayerInfoUpdated;

		IEnumerator LoadDisplayIcon();

		void ClearDisplayIcon();
	}
}
