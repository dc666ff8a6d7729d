/*
 * Holds two cached navmesh source lists for one floor area, a main list and a secondary list, each
 * paired with its own public dirty flag, plus a float kept alongside the secondary list; the query
 * and update methods take a bool that picks which list they concern, and the dirty check and
 * update also take a float offset.
 */
using Il2CppDummyDll;
using UnityEngine;
using BELLENO.Core.Navigation;
namespace JALTETOR;

/// <summary>
/// Internal class for caching navmesh sources for one floor area
/// </summary>
[Token(Token = "0x2001D56")]
public class FloorAreaNavMeshSourcesCache
{
	/// <summary>
	/// Public with no guard, so any caller can set or clear it directly; as a bool field it starts
	/// false.
	/// </summary>
	[Token(Token = "0x4008FB1")]
	[FieldOffset(Offset = "0x10")]
	public bool MainCacheDirty;

	[Token(Token = "0x4008FB2")]
	[FieldOffset(Offset = "0x11")]
	public bool SecondaryCacheDirty;

	/// <summary>
	/// Has no initializer, so it stays null until something assigns it.
	/// </summary>
	[Token(Token = "0x4008FB3")]
	[FieldOffset(Offset = "0x18")]
	public INavMeshSourceList MainNavMeshSourceListCache;

	[Token(Token = "0x4008FB4")]
	[FieldOffset(Offset = "0x20")]
	public INavMeshSourceList SecondaryNavMeshSourceListCache;

	/// <summary>
	/// As a float field it starts at 0 until assigned.
	/// </summary>
	[Token(Token = "0x4008FB5")]
	[FieldOffset(Offset = "0x28")]
	public float LastSecondaryNavAeaOffset;

	[Token(Token = "0x600947C")]
	[Address(RVA = "0xB1DCA0", Offset = "0xB1C6A0", VA = "0x180B1DCA0")]
	public void SetDirty() { }

	[Token(Token = "0x600947D")]
	[Address(RVA = "0x7A36C0", Offset = "0x7A20C0", VA = "0x1807A36C0")]
	public void SetDirtyMain() { }

	[Token(Token = "0x600947E")]
	[Address(RVA = "0x186CB10", Offset = "0x186B510", VA = "0x18186CB10")]
	public void SetDirtySecondary() { }

	[Token(Token = "0x600947F")]
	[Address(RVA = "0x186CB20", Offset = "0x186B520", VA = "0x18186CB20")]
	public INavMeshSourceList GetCachedSourceList(bool bUseSecondaryNavArea)
	{
		return default;
	}

	[Token(Token = "0x6009480")]
	[Address(RVA = "0x186CB30", Offset = "0x186B530", VA = "0x18186CB30")]
	public bool IsDirty(bool bUseSecondaryNavArea, float secondaryNavAreaOffset)
	{
		return default;
	}

	[Token(Token = "0x6009481")]
	[Address(RVA = "0x186CBF0", Offset = "0x186B5F0", VA = "0x18186CBF0")]
	public void UpdateFrom(INavMeshSourceList sources, bool bUseSecondaryNavArea, float secondaryNavAreaOffset)
	{
	}
}
