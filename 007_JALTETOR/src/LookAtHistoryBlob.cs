/*
 * Blob struct holding a BlobArray of look-at history entries, with private head, tail and count
 * fields and queue methods to enqueue, dequeue, clear, update with a timestamp and check whether
 * an entity is present. A BlobArray stores a relative offset and has a fixed length once built, so
 * this struct must be reached by reference inside blob memory, and its entries cannot grow beyond
 * that length.
 */
using Il2CppDummyDll;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    [Token(Token = "0x2000D9D")]
    public struct LookAtHistoryBlob
    {
		[Token(Token = "0x4003B56")]
		[FieldOffset(Offset = "0x0")]
		public BlobArray<LookAtHistoryEntry> Members;

		/// <summary>
		/// _head and _tail are private ints, so only this struct's own methods can move them.
		/// </summary>
		[Token(Token = "0x4003B57")]
		[FieldOffset(Offset = "0x8")]
		private int _head;

		[Token(Token = "0x4003B58")]
		[FieldOffset(Offset = "0xC")]
		private int _tail;

		[Token(Token = "0x4003B59")]
		[FieldOffset(Offset = "0x10")]
		[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		private int count;

		[Token(Token = "0x17000962")]
		public int Count
		{
			[Token(Token = "0x60040B7")]
			[Address(RVA = "0x7DF770", Offset = "0x7DE170", VA = "0x1807DF770")]
			[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			get
			{
				return default;
			}

			[Token(Token = "0x60040B8")]
			[Address(RVA = "0x7E2A50", Offset = "0x7E1450", VA = "0x1807E2A50")]
			[Attribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
			private set
			{
			}
		}

		[Token(Token = "0x60040B9")]
		[Address(RVA = "0x12D0320", Offset = "0x12CED20", VA = "0x1812D0320")]
		public LookAtHistoryEntry Enqueue(LookAtHistoryEntry entry)
		{
			return default;
		}

		[Token(Token = "0x60040BA")]
		[Address(RVA = "0x12D03F0", Offset = "0x12CEDF0", VA = "0x1812D03F0")]
		public LookAtHistoryEntry Dequeue()
		{
			return default;
		}

		[Token(Token = "0x60040BB")]
		[Address(RVA = "0x12D04A0", Offset = "0x12CEEA0", VA = "0x1812D04A0")]
		public void Clear()
		{
		}

		[Token(Token = "0x60040BC")]
		[Address(RVA = "0x12D04E0", Offset = "0x12CEEE0", VA = "0x1812D04E0")]
		public void Update(float timeStamp)
		{
		}

		[Token(Token = "0x60040BD")]
		[Address(RVA = "0x12D0640", Offset = "0x12CF040", VA = "0x1812D0640")]
		public bool Contains(Entity entity)
		{
			return default;
		}
    }
}
