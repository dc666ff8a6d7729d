/*
 * Checks that a triangle queued with zero duration leaves the renderer's queue after one engine
 * tick.
 */
using System.Collections;
using System.Reflection;
using BELLENO.Core.Utils;
using UnityEngine;
using Xunit;

namespace Security.Tests.Core
{
	/// <summary>A queued debug shape is dropped once its duration has passed.</summary>
	public class DebugRendererTests
	{
		[Fact]
		public void AnExpiredTriangleLeavesTheQueue()
		{
			// The private static list is read by reflection so that its count can be checked.
			var triangles = (IList)typeof(DebugRenderer).GetField("_trisZOn", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
			DebugRenderer.AddTriangle(Vector3.zero, Vector3.up, Vector3.right, Color.red, 0.0f, true);
			EngineLoop.Tick(0.1f);
			DebugRenderer.AddTriangle(Vector3.zero, Vector3.up, Vector3.right, Color.red, 0.0f, true);
			Assert.Single(triangles);
		}
	}
}
