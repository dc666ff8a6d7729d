/*
 * Adds one brush with a shader-less material to the manager's layer list and sets Bulldoze mode.
 * It then checks that choosing the Splat tool adds the BELLENO_SPLAT keyword to the brush's
 * material and choosing AreaDrag removes it.
 */
using BELLENO.Core.Utils;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>The brush layers show the splat look only while the Splat tool is chosen.</summary>
	public class LandscapeManagerTests
	{
		[Fact]
		public void TheSplatToolSwitchesTheSplatKeywordOn()
		{
			var manager = new LandscapeManager();
			var brush = new LandscapeBrush { Material = new Material((Shader)null) };
			((BELLENOList<LandscapeBrush>)manager.BrushListSortedByLayer).Add(brush);
			manager.SetPlaceMode(LandscapeManager.Mode.Bulldoze);

			manager.SetPlaceTool(LandscapeManager.Tool.Splat);
			Assert.Contains("BELLENO_SPLAT", brush.Material.shaderKeywords);

			manager.SetPlaceTool(LandscapeManager.Tool.AreaDrag);
			Assert.DoesNotContain("BELLENO_SPLAT", brush.Material.shaderKeywords);
		}
	}
}
