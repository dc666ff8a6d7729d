using BELLENO.Core.UI;
using JALTETOR;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using Xunit;

namespace Security.Tests.UI
{
	/// <summary>
	/// The front end's menus load from their prefab file under the key FrontEnd.Setup asks for, and
	/// a copy has the fields the file sets, its references pointing into the copy.
	/// </summary>
	public class PrefabFileTests
	{
		[Fact]
		public void FrontEndMenusLoadFromTheirFileWithTheirFieldsSet()
		{
			var handle = Addressables.LoadAssetAsync<GameObject>(FrontEnd.MenusKey);
			Assert.Equal(AsyncOperationStatus.Succeeded, handle.Status);
			var template = handle.Result.GetComponentInChildren<FrontendUIStartScreen>(true);
			Assert.DoesNotContain(template, Object.FindObjectsOfType<FrontendUIStartScreen>(true));

			var menus = Object.Instantiate(handle.Result);
			var startScreen = menus.GetComponentInChildren<FrontendUIStartScreen>(true);
			Assert.Same(menus.transform.Find("StartScreen/AnyKeyKBM").gameObject, startScreen._anyKeyKBM);
			Assert.False(startScreen._anyKeyKBM.activeSelf);
			Assert.Same(startScreen.GetComponent<Animator>(), startScreen._animator);
			Assert.True(menus.transform.Find("OnlinePanel/LoginForm/Container/LoginButton").GetComponent<UIButton>().interactable);
			Assert.Contains(startScreen, Object.FindObjectsOfType<FrontendUIStartScreen>(true));

			Object.Destroy(menus);
		}
	}
}
