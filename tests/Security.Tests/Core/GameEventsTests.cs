using System.Collections.Generic;
using BELLENO.Core;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>
	/// A game event triggered on the hub reaches the listeners of its own type, until they are removed.
	/// </summary>
	public class GameEventsTests
	{
		private class Built : IGameEvent
		{
			public int Id;
		}

		private class Destroyed : IGameEvent
		{
		}

		[Fact]
		public void TriggeredEventReachesTheListenersOfItsTypeOnly()
		{
			var events = new GameEvents();
			var built = new List<int>();
			int destroyed = 0;
			void OnBuilt(Built e) => built.Add(e.Id);
			events.AddListener<Built>(OnBuilt);
			events.AddListener<Destroyed>(e => destroyed++);

			Assert.True(events.TriggerEvent(new Built { Id = 7 }));
			IGameEvent asInterface = new Built { Id = 8 };
			// The static type is IGameEvent, so the listeners must be found by the runtime type,
			// Built.
			Assert.True(events.TriggerEvent(asInterface));
			Assert.Equal(new[] { 7, 8 }, built);
			Assert.Equal(0, destroyed);

			events.RemoveListener<Built>(OnBuilt);
			// False once Built has no listener left. The Destroyed listener does not count.
			Assert.False(events.TriggerEvent(new Built { Id = 9 }));
			Assert.Equal(new[] { 7, 8 }, built);
		}

		[Fact]
		public void AnEventTriggersItselfOnTheGameHub()
		{
			int count = 0;
			void OnDestroyed(Destroyed e) => count++;
			// The hub is shared by all tests, so the listener is removed in finally even if the
			// assert fails.
			GameEvents.Instance.AddListener<Destroyed>(OnDestroyed);
			try
			{
				IGameEvent e = new Destroyed();
				e.TriggerEvent();
				Assert.Equal(1, count);
			}
			finally
			{
				GameEvents.Instance.RemoveListener<Destroyed>(OnDestroyed);
			}
		}
	}
}
