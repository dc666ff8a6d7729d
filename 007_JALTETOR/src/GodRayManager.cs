using Il2CppDummyDll;
using BELLENO.Core;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

[Token(Token = "0x2001759")]
public class GodRayManager : IGameSystemUpdate
{
	[Token(Token = "0x6006B17")]
	[Address(RVA = "0x948960", Offset = "0x947360", VA = "0x948960", Slot = "5")]
	public void Destroy()
	{
	}

	[Token(Token = "0x6006B18")]
	[Address(RVA = "0x948C50", Offset = "0x947650", VA = "0x948C50", Slot = "4")]
	public void OnUpdate()
	{
	}

	[Token(Token = "0x4005D2E")]
	[FieldOffset(Offset = "0x10")]
	public GameObject TargetGameObject;

	[Token(Token = "0x4005D2F")]
	[FieldOffset(Offset = "0x18")]
	private TopDownCameraLogic _cameraLogic;

	[Token(Token = "0x4005D30")]
	[FieldOffset(Offset = "0x20")]
	private RenderingConfig _renderingConfig;

	[Token(Token = "0x4005D31")]
	[FieldOffset(Offset = "0x28")]
	private Level _level;

	/// <summary>
	/// When this is false, OnUpdate leaves the light shafts off.
	/// </summary>
	[Token(Token = "0x4005D32")]
	[FieldOffset(Offset = "0x30")]
	private bool _isFeatureEnabled;

	/// <summary>
	/// Stores the darkness strength between frames so it can change gradually.
	/// </summary>
	[Token(Token = "0x4005D33")]
	[FieldOffset(Offset = "0x34")]
	private float _currentDarknessStrength;

	[Token(Token = "0x4005D34")]
	[FieldOffset(Offset = "0x38")]
	private GameObject _underlayGameObject;

	[Token(Token = "0x4005D35")]
	[FieldOffset(Offset = "0x40")]
	private Light _light;

	/// <summary>
	/// Kept so the underlay prefab can be released in Destroy.
	/// </summary>
	[Token(Token = "0x4005D36")]
	[FieldOffset(Offset = "0x48")]
	private AsyncOperationHandle<GameObject> _godrayUnderlayHighlightPrefabAsyncOperationHandle;
}
