using BELLENO.Core.Grid;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A wall's box runs from the floor to the top of the wall.</summary>
	public class BuildAlgorithmsTests
	{
		[Fact]
		public void AWallsBoxSpansTheWallsHeight()
		{
			var wall = new WallCoord { coords = new GridCoord { X = 1, Y = 2, direction = GridCoord.Direction.PosY, side = GridCoord.Direction.PosY } };

			BuildAlgorithms.GetWallCoordMinMaxOffset(wall, out Vector3 min, out Vector3 max);
			Assert.Equal(0f, min.y);
			Assert.Equal(2f, max.y);

			BuildAlgorithms.GetWallCoordMinMaxOffset(wall, out min, out max, wallHeight: 3f);
			Assert.Equal(0f, min.y);
			Assert.Equal(3f, max.y);
		}
	}
}
