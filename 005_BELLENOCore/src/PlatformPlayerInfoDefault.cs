/*
 * Implements player info as plain values fixed at construction, for callers that need an
 * IPlatformPlayerInfo without a platform lookup. The icon loader and the clear call do nothing, so
 * DisplayIcon stays whatever was passed in.
 */
using System;
using System.Collections;
using UnityEngine;

namespace BELLENO.Core
{
	public class PlatformPlayerInfoDefault : IPlatformPlayerInfo
	{
		public PlatformPlayerInfoDefault(OnlinePlayerID playerID, bool isLocalPlayer, bool isOnline, bool communicationBlocked, string displayName, string onlineName, Sprite displayIcon)
		{
			this.PlayerID = playerID;
			this.IsLocalPlayer = isLocalPlayer;
			this.IsOnline = isOnline;
			this.CommunicationBlocked = communicationBlocked;
			this.DisplayName = displayName;
			this.OnlineName = onlineName;
			this.DisplayIcon = displayIcon;
		}

		public OnlinePlayerID PlayerID { get; }

		public bool IsLocalPlayer { get; }

		public bool IsOnline { get; }

		public string DisplayName { get; private set; }

		/// <summary>
		/// Unlike the other values, OnlineName can be reassigned by any caller after construction.
		/// </summary>
		public string OnlineName { get; set; }

		public Sprite DisplayIcon { get; }

		/// <summary>
		/// Nothing in this class sets DisplayIconState, so it keeps its enum default.
		/// </summary>
		public DisplayIconState DisplayIconState { get; private set; }

		public IEnumerator LoadDisplayIcon()
		{
			// Ends at once without yielding a frame, since the icon was supplied at construction.
			yield break;
		}

		public void ClearDisplayIcon()
		{
		}

		public bool CommunicationBlocked { get; }

		public event EventHandler<PlayerInfoUpdatedState> OnPlayerInfoUpdated;
	}
}
