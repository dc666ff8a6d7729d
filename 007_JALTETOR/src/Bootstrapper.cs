/*
 * A MonoBehaviour that holds serialized references for startup: splash screens, the root canvas, a
 * UI scale config, DLC configs and a loading screen. The loading screen is held both as a scene
 * object and as an Addressables reference with its operation handle. Awake does nothing, each
 * IEnumerator method returns null, and SkipSplashScreens returns false.
 */
using System.Collections;
using BELLENO;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

public class Bootstrapper : MonoBehaviour
{
	[SerializeField]
	private SplashScreens _splashScreens;

	[SerializeField]
	private Canvas _rootCanvas;

	[SerializeField]
	private UIScaleConfig _uiScaleConfig;

	[SerializeField]
	private DLCConfig[] _dlcConfigs;

	[SerializeField]
	private GameObject _loadingScreen;

	[SerializeField]
	private AssetReferenceT<GameObject> _loadingScreenRef;

	/// <summary>
	/// The default value of this handle is invalid until a load assigns it.
	/// </summary>
	[SerializeField]
	private AsyncOperationHandle<GameObject> _loadingScreenHandle;

	private void Awake()
	{
	}

	private IEnumerator PreStartProcesses()
	{
		return null;
	}

	private IEnumerator LoadAddressables()
	{
		return null;
	}

	private static bool SkipSplashScreens() => false;

	private IEnumerator LoadFonts()
	{
		return null;
	}
}
