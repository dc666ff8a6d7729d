using System;
using Cysharp.Text;
using Il2CppDummyDll;
using JALTETOR;
using BELLENO.Core.Input;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.SceneManagement;
using BELLENO.Core.Utils;
using JALTETOR.BuildEvents.Build.FloorArea;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Profiling;
using Random = UnityEngine.Random;

namespace JALTETOR;

[Token(Token = "0x2001755")]
public class FloorAreaSelectionVisual : IGameSystemUpdate
{
	[Token(Token = "0x6006B09")]
	[Address(RVA = "0x187CA40", Offset = "0x187B440", VA = "0x187CA40")]
	private void OnPlotHighlightMaterialLoaded(AsyncOperationHandle<Material> matOpHandle)
	{
	}

	[Token(Token = "0x6006B0A")]
	[Address(RVA = "0x187CAF0", Offset = "0x187B4F0", VA = "0x187CAF0")]
	private void OnOutlineTextureLoaded(AsyncOperationHandle<Texture> textureOpHandle)
	{
	}

	[Token(Token = "0x6006B0B")]
	[Address(RVA = "0x187CBA0", Offset = "0x187B5A0", VA = "0x187CBA0")]
	public void Set(FloorAreaInstance floorAreaInstance)
	{
	}

	[Token(Token = "0x6006B0C")]
	[Address(RVA = "0x187CC30", Offset = "0x187B630", VA = "0x187CC30")]
	private void ApplyState(FloorAreaSelectionVisual.State state)
	{
	}

	[Token(Token = "0x6006B0D")]
	[Address(RVA = "0x187D460", Offset = "0x187BE60", VA = "0x187D460")]
	private void OnMeshAsyncConstructionComplete(Mesh mesh)
	{
	}

	[Token(Token = "0x6006B0E")]
	[Address(RVA = "0x187D4D0", Offset = "0x187BED0", VA = "0x187D4D0", Slot = "5")]
	public void Destroy()
	{
	}

	[Token(Token = "0x6006B0F")]
	[Address(RVA = "0x187DA00", Offset = "0x187C400", VA = "0x187DA00", Slot = "4")]
	public void OnUpdate()
	{
	}

	[Token(Token = "0x6006B10")]
	[Address(RVA = "0x187DAE0", Offset = "0x187C4E0", VA = "0x187DAE0")]
	private void RefreshRenderer()
	{
	}

	[Token(Token = "0x6006B11")]
	[Address(RVA = "0x187DE40", Offset = "0x187C840", VA = "0x187DE40")]
	private void AddListeners()
	{
	}

	[Token(Token = "0x6006B12")]
	[Address(RVA = "0x187DFD0", Offset = "0x187C9D0", VA = "0x187DFD0")]
	private void RemoveListeners()
	{
	}

	[Token(Token = "0x6006B13")]
	[Address(RVA = "0x187E160", Offset = "0x187CB60", VA = "0x187E160")]
	private void OnFloorAreaDestroyed(Destroyed e)
	{
	}

	[Token(Token = "0x4005D17")]
	[FieldOffset(Offset = "0x10")]
	private RenderingConfig _config;

	[Token(Token = "0x4005D18")]
	[FieldOffset(Offset = "0x18")]
	private GameObject _gameObject;

	[Token(Token = "0x4005D19")]
	[FieldOffset(Offset = "0x20")]
	private MeshFilter _meshFilter;

	[Token(Token = "0x4005D1A")]
	[FieldOffset(Offset = "0x28")]
	private MeshRenderer _meshRenderer;

	/// <summary>
	/// Accumulated time that drives the scrolling outline effect.
	/// </summary>
	[Token(Token = "0x4005D1B")]
	[FieldOffset(Offset = "0x30")]
	private float _scrollEffectTime;

	/// <summary>
	/// One property block is reused, so per-renderer values can change without creating material
	/// instances.
	/// </summary>
	[Token(Token = "0x4005D1C")]
	[FieldOffset(Offset = "0x38")]
	private MaterialPropertyBlock _materialPropertyBlock;

	/// <summary>
	/// Set when the selected area changes while a previous mesh build is still in progress.
	/// </summary>
	[Token(Token = "0x4005D1D")]
	[FieldOffset(Offset = "0x40")]
	private bool _isPendingMeshRebuild;

	/// <summary>
	/// The three waiting flags track the material, texture and mesh loads, which can finish in any
	/// order.
	/// </summary>
	[Token(Token = "0x4005D1E")]
	[FieldOffset(Offset = "0x41")]
	private bool _isWaitingForMaterial;

	[Token(Token = "0x4005D1F")]
	[FieldOffset(Offset = "0x42")]
	private bool _isWaitingForTexture;

	[Token(Token = "0x4005D20")]
	[FieldOffset(Offset = "0x43")]
	private bool _isWaitingForMesh;

	/// <summary>
	/// Lets the intro animation play again once every pending load has finished.
	/// </summary>
	[Token(Token = "0x4005D21")]
	[FieldOffset(Offset = "0x44")]
	private bool _needToReplayIntroAnim;

	[Token(Token = "0x4005D22")]
	[FieldOffset(Offset = "0x48")]
	private FloorAreaSelectionVisual.State _currentState;

	/// <summary>
	/// Holds the load handles and the last built mesh, kept apart from the requested state.
	/// </summary>
	[Token(Token = "0x4005D23")]
	[FieldOffset(Offset = "0x58")]
	private FloorAreaSelectionVisual.AysncState _aysncState;

	/// <summary>
	/// Elapsed time of the intro animation.
	/// </summary>
	[Token(Token = "0x4005D24")]
	[FieldOffset(Offset = "0xB8")]
	private float _animTime;

	[Token(Token = "0x2001756")]
	private struct State
	{
		[Token(Token = "0x4005D25")]
		[FieldOffset(Offset = "0x0")]
		public bool ShowSelection;

		[Token(Token = "0x4005D26")]
		[FieldOffset(Offset = "0x8")]
		public FloorAreaInstance SelectedFloorAreaInstance;
	}

	[Token(Token = "0x2001757")]
	private struct AysncState
	{
		[Token(Token = "0x4005D27")]
		[FieldOffset(Offset = "0x0")]
		public FloorAreaInstance ConstructedMeshFloorAreaSource;

		[Token(Token = "0x4005D28")]
		[FieldOffset(Offset = "0x8")]
		public PlotAlgorithms.MeshAsyncConstruction MeshAsyncConstruction;

		/// <summary>
		/// The handles are kept so the loaded assets can be released in Destroy.
		/// </summary>
		[Token(Token = "0x4005D29")]
		[FieldOffset(Offset = "0x10")]
		public AsyncOperationHandle<Material> PlotHighlightMaterialHandle;

		[Token(Token = "0x4005D2A")]
		[FieldOffset(Offset = "0x30")]
		public AsyncOperationHandle<Texture> OutlineTextureHandle;

		[Token(Token = "0x4005D2B")]
		[FieldOffset(Offset = "0x50")]
		public Material LoadedPlotMaterial;

		[Token(Token = "0x4005D2C")]
		[FieldOffset(Offset = "0x58")]
		public Texture LoadedOutlineTexture;
	}
}
