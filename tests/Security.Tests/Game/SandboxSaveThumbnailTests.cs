using System.Reflection;
using JALTETOR;
using UnityEngine;
using Xunit;

namespace Security.Tests.Game
{
	/// <summary>A sandbox slot with no save shows the add icon, not the warning of a save that can't be played.</summary>
	public class SandboxSaveThumbnailTests
	{
		[Fact]
		public void AnEmptySlotShowsTheAddIconAndNoWarning()
		{
			var root = new GameObject("Thumbnail");
			root.SetActive(false);
			var thumbnail = root.AddComponent<SandboxSaveThumbnail>();
			try
			{
				GameObject Part(string name)
				{
					var part = new GameObject(name);
					part.transform.SetParent(root.transform);
					typeof(SandboxSaveThumbnail).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(thumbnail, part);
					return part;
				}
				GameObject empty = Part("_containerEmpty"), add = Part("_iconAdd"), warning = Part("_iconWarning");
				Part("_containerSaveInfo");

				thumbnail.Setup(null, null, 3);
				Assert.True(empty.activeSelf);
				Assert.True(add.activeSelf);
				Assert.False(warning.activeSelf);
			}
			finally
			{
				Object.Destroy(root);
			}
		}
	}
}
