/*
 * Sets the visual's private material map by reflection and makes a copy through the private
 * CreateMaterialForEffect for a wall transform. It then checks that, after Destroy, the copy
 * compares equal to null, as destroyed Unity objects do.
 */
using System.Reflection;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The material copies a building's wall effect makes go with the building's visual.</summary>
	public class FloorAreaVisualBuildingTests
	{
		[Fact]
		public void DestroyingTheVisualFreesItsEffectMaterials()
		{
			const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
			var visual = new FloorAreaVisualBuilding();
			typeof(FloorAreaVisualBuilding).GetField("_effectMaterialMap", Private).SetValue(visual, new MaterialMap());
			var wall = new GameObject("Wall");
			var copy = (Material)typeof(FloorAreaVisualBuilding).GetMethod("CreateMaterialForEffect", Private).Invoke(visual, new object[] { new Material((Shader)null), wall.transform, 0f });
			visual.Destroy();
			Object.Destroy(wall);
			Assert.True(copy == null);
		}
	}
}
