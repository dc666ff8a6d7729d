/*
 * Class event component whose only data is the timer required by IComponentTimer: an UpdateTimer
 * property over a private backing field. Code written against that interface can read and write it
 * in the same way as any other timer component.
 */
using Il2CppDummyDll;
using BELLENO.Core.Entities;
using Unity.Entities;

namespace JALTETOR
{
    [Token(Token = "0x2000D87")]
    public struct ECClassEvent : IComponentData, IComponentTimer
	{
		[Token(Token = "0x4003B14")]
		[FieldOffset(Offset = "0x0")]
		[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		private float updateTimer;

		[Token(Token = "0x17000961")]
		public float UpdateTimer
		{
			[Token(Token = "0x60040B3")]
			[Address(RVA = "0x7D5010", Offset = "0x7D3A10", VA = "0x1807D5010", Slot = "4")]
			[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			get
			{
				return default;
			}

			[Token(Token = "0x60040B4")]
			[Address(RVA = "0x7D5020", Offset = "0x7D3A20", VA = "0x1807D5020", Slot = "5")]
			[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			set
			{
			}
		}
    }
}
