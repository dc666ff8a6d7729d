/*
 * Extension methods that act on an ECAction passed by ref, so a call on a component variable works
 * on that variable and not on a copy. One returns a GOOSE Graph for the action, and the other
 * takes a lookup of ECNode components.
 */
using System.Runtime.InteropServices;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D7A")]
    public static class ActionExtensions
	{
		[Il2CppDummyDll.Token(Token = "0x60040A2")]
		[Il2CppDummyDll.Address(RVA = "0xD2BB80", Offset = "0xD2A580", VA = "0x180D2BB80")]
		public static BELLENO.Core.GOOSE.Graph GetOrSetGraphEntity(this ref ECAction action)
		{
			return default;
		}

		[Il2CppDummyDll.Token(Token = "0x60040A3")]
		[Il2CppDummyDll.Address(RVA = "0xD2BC40", Offset = "0xD2A640", VA = "0x180D2BC40")]
		[Il2CppDummyDll.Attribute(Name = "BurstCompileAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		public static void SetGraphEntity(this ref ECAction action, [In] ref ComponentDataFromEntity<ECNode> nodes)
		{
		}
	}
}
