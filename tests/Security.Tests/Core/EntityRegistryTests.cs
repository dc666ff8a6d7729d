using System.Collections.Generic;
using BELLENO.Core;
using Xunit;
using CoreEntityManager = BELLENO.Core.Entities.EntityManager;

namespace Security.Tests.Core
{
	/// <summary>
	/// The managed-instance registry lists each live instance once under the type it was
	/// registered as, until it is deregistered.
	/// </summary>
	public class EntityRegistryTests
	{
		private class Character { }

		private class Room { }

		[Fact]
		public void RegisteredInstancesAreListedOncePerTypeUntilDeregistered()
		{
			var first = new Character();
			var second = new Character();
			CoreEntityManager.Register(first);
			CoreEntityManager.Register(first);
			CoreEntityManager.Register(second);
			try
			{
				Assert.Equal(new[] { first, second }, CoreEntityManager.GetInstances<Character>());
				Assert.Empty(CoreEntityManager.GetInstances<Room>());

				CoreEntityManager.Deregister(first);
				Assert.Equal(new[] { second }, CoreEntityManager.GetInstances<Character>());
			}
			finally
			{
				CoreEntityManager.Deregister(first);
				CoreEntityManager.Deregister(second);
			}
		}

		[Fact]
		public void EmptinessCheckTakesNullAndReadsAtMostOneElement()
		{
			int read = 0;
			IEnumerable<int> Counted()
			{
				for (int i = 0; i < 3; i++)
				{
					read++;
					yield return i;
				}
			}

			Assert.True(((List<int>)null).IsNullOrEmpty());
			Assert.True(new List<int>().IsNullOrEmpty());
			Assert.False(Counted().IsNullOrEmpty());
			Assert.Equal(1, read);
		}
	}
}
