/*
 * A game system that tracks marketing campaigns per room, holding a room-to-campaign dictionary,
 * its config, a marketing database, and references to game events and status icons. Campaigns can
 * start from a definition or from campaign data, and can be ended, cancelled, added or removed per
 * room. The system saves and loads through a save-data struct, and cancellation is reported
 * through the public CampaignCancelled delegate.
 */
using Steamworks;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	public partial class MarketingManager : MustCallDestroy, IGameSystemUpdate, IGameSystem
	{
		public IEnumerable<MarketingDefinition> Definitions
		{
			get
			{
				return null;
			}
		}

		public RoomType MarketingRoomType
		{
			get
			{
				return default(RoomType);
			}
		}

		public override void Destroy()
		{
		}

		public void OnUpdate()
		{
		}

		private void OnRoomClose(Close e)
		{
		}

		private void OnRoomDestroyed(Destroyed e)
		{
		}

		public void StartCampaign(RoomInstance room, MarketingDefinition definition, bool repeat)
		{
		}

		public void EndCampaign(RoomInstance room, bool cancelled)
		{
		}

		/// <summary>
		/// Starts a campaign of the data in the room, in place of any running there.
		/// </summary>
		public void StartCampaign(RoomInstance room, MarketingCampaignData data)
		{
			// Only the room's ActiveMarketingCampaign is written here; the _rooms dictionary is
			// not updated and no callback fires.
			room.ActiveMarketingCampaign = new MarketingCampaign { MarketingCampaignDefinition = data.Campaign, Data = data };
		}

		public void CancelActiveCampaign(RoomInstance room)
		{
			// The campaign is cleared before the callback runs, so handlers see the room with no
			// active campaign. The null-conditional invoke means having no subscribers is fine.
			room.ActiveMarketingCampaign = null;
			CampaignCancelled?.Invoke(room);
		}

		public MarketingCampaign GetActiveCampaign(RoomInstance room)
		{
			return null;
		}

		public bool IsActive(MarketingDefinition campaign)
		{
			return default(bool);
		}

		public void Save(ref MarketingManager_SaveData saveData)
		{
		}

		public void Load([In] ref MarketingManager_SaveData saveData, ManagedEntityDictionary managedEntities, DefinitionsDatabase definitionsDatabase)
		{
		}

		public bool IsValidRoom(RoomInstance room)
		{
			return default(bool);
		}

		public bool HasCampaignsAvailable()
		{
			return default(bool);
		}

		public void AddCampaign(RoomInstance room, MarketingCampaign campaign)
		{
		}

		public void RemoveCampaign(RoomInstance room)
		{
		}

		private MarketingManagerConfig _config;

		private Dictionary<RoomInstance, MarketingCampaign> _rooms;

		/// <summary>
		/// This is a public field, not an event, so outside code can also replace it or invoke it
		/// directly.
		/// </summary>
		public Action<RoomInstance> CampaignCancelled;

		private MarketingDatabase _database;

		private GameEvents _gameEvents;

		private StatusIconManager _statusIconManager;
	}
}
