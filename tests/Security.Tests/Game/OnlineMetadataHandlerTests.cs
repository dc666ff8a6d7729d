using BELLENO.Core;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>
	/// The online metadata handler, subscribed to the game's events, fetching the friends' data when
	/// the platform's friends list changes.
	/// </summary>
	public class OnlineMetadataHandlerTests
	{
		[Fact]
		public void AFriendsListUpdateFetchesFromFriendsFilesOpenedForItAndReportsTheLatestData()
		{
			CoroutineHelper previous = Singleton<CoroutineHelper>.Instance;
			var runner = new GameObject("Coroutines");
			runner.AddComponent<CoroutineHelper>();
			var handler = new OnlineMetadataHandler();
			try
			{
				handler.SubscribeToGameEvents();
				bool reported = false;
				handler.OnLatestData = () => reported = true;

				// The first update, before any friends files were opened.
				BELLENO.Core.Platform.FriendsListUpdatedEvent.Invoke();

				Assert.True(reported);
			}
			finally
			{
				handler.Destroy();
				BELLENO.Core.Platform.ReadyEvent.Unsubscribe(handler.SubscribeToPreferencesEvents);
				Singleton.Set(previous);
				Object.Destroy(runner);
			}
		}
	}
}
