using System;
using System.Runtime.CompilerServices;
using Cysharp.Text;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Input;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using Random = UnityEngine.Random;

namespace JALTETOR;

[Token(Token = "0x200175B")]
public class HighlightManager : MustCallDestroy, IGameSystemUpdate
{
	[Token(Token = "0x6006B1D")]
	[Address(RVA = "0x7F1B30", Offset = "0x7F0530", VA = "0x7F1B30", Slot = "5")]
	public override void Destroy()
	{
	}

	[Token(Token = "0x6006B1E")]
	[Address(RVA = "0x125EEA0", Offset = "0x125D8A0", VA = "0x125EEA0", Slot = "6")]
	public void OnUpdate()
	{
	}

	[Token(Token = "0x6006B1F")]
	[Address(RVA = "0x125F290", Offset = "0x125DC90", VA = "0x125F290")]
	public void Highlight(Entity entity)
	{
	}

	[Token(Token = "0x6006B20")]
	[Address(RVA = "0x125F380", Offset = "0x125DD80", VA = "0x125F380")]
	private void HighlightEntity(Entity entity)
	{
	}

	[Token(Token = "0x6006B21")]
	[Address(RVA = "0x125F770", Offset = "0x125E170", VA = "0x125F770")]
	private void UnhighlightEntity(Entity entity)
	{
	}

	[Token(Token = "0x6006B22")]
	[Address(RVA = "0x125FAB0", Offset = "0x125E4B0", VA = "0x125FAB0")]
	private GameObject GetSpecialCaseItemHighlightGameObject(GameItemInstance item)
	{
		return null;
	}

	[Token(Token = "0x6006B23")]
	[Address(RVA = "0x125FCD0", Offset = "0x125E6D0", VA = "0x125FCD0")]
	private bool CheckSetDefaultEntityGameObject(Entity entity, ref GameObject gameObject)
	{
		return default(bool);
	}

	[Token(Token = "0x6006B24")]
	[Address(RVA = "0x1260080", Offset = "0x125EA80", VA = "0x1260080")]
	static HighlightManager()
	{
	}

	/// <summary>
	/// A shader property ID, not an alpha value.
	/// </summary>
	[Token(Token = "0x4005D37")]
	[FieldOffset(Offset = "0x0")]
	private static int Global_HighlighterAlpha;

	[Token(Token = "0x4005D38")]
	[FieldOffset(Offset = "0x18")]
	private readonly RenderingConfig _renderingConfig;

	[Token(Token = "0x4005D39")]
	[FieldOffset(Offset = "0x20")]
	private readonly InputManager _inputManager;

	[Token(Token = "0x4005D3A")]
	[FieldOffset(Offset = "0x28")]
	private Entity _highlightedEntity;

	/// <summary>
	/// Set only when the highlighted entity has its own highlight logic.
	/// </summary>
	[Token(Token = "0x4005D3B")]
	[FieldOffset(Offset = "0x30")]
	private IComplexHighlightable _highlightedEntityComplexHighlightable;

	/// <summary>
	/// Counts down each frame; when it reaches zero the entity is unhighlighted.
	/// </summary>
	[Token(Token = "0x4005D3C")]
	[FieldOffset(Offset = "0x38")]
	private float _remainingHighlightTime;

	[Token(Token = "0x4005D3D")]
	[FieldOffset(Offset = "0x3C")]
	private float _alpha;

	[Token(Token = "0x4005D3E")]
	[FieldOffset(Offset = "0x40")]
	private bool _isEnabled;
}
