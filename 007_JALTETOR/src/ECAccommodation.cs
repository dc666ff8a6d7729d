/*
 * Accommodation component holding the rent settings and the occupancy counts of a room. The rent
 * bounds and thresholds sit beside the occupant, bed and capacity numbers. OccupantsChanged marks
 * a change in occupancy, and UpdateNumPerBed is an instance method on the struct, so it needs a
 * stored copy that is written back.
 */
using Unity.Entities;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D76")]
    public struct ECAccommodation : IComponentData
	{
		[Il2CppDummyDll.Token(Token = "0x4003A99")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x0")]
		public int DefaultRentPerYear;

		[Il2CppDummyDll.Token(Token = "0x4003A9A")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x4")]
		public int MinRent;

		[Il2CppDummyDll.Token(Token = "0x4003A9B")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x8")]
		public int MaxRent;

		[Il2CppDummyDll.Token(Token = "0x4003A9C")]
		[Il2CppDummyDll.FieldOffset(Offset = "0xC")]
		public int MinRentThreshold;

		[Il2CppDummyDll.Token(Token = "0x4003A9D")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x10")]
		public int MaxRentThreshold;

		[Il2CppDummyDll.Token(Token = "0x4003A9E")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x14")]
		public int RentRatingSteps;

		[Il2CppDummyDll.Token(Token = "0x4003A9F")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x18")]
		public float PrestigeFactor;

		[Il2CppDummyDll.Token(Token = "0x4003AA0")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x1C")]
		public int NumOccupants;

		[Il2CppDummyDll.Token(Token = "0x4003AA1")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x20")]
		public int NumBeds;

		[Il2CppDummyDll.Token(Token = "0x4003AA2")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x24")]
		public int NumPerBed;

		[Il2CppDummyDll.Token(Token = "0x4003AA3")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x28")]
		public int MaxStudents;

		[Il2CppDummyDll.Token(Token = "0x4003AA4")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x2C")]
		public bool OccupantsChanged;

		[Il2CppDummyDll.Token(Token = "0x600409B")]
		[Il2CppDummyDll.Address(RVA = "0xE352F0", Offset = "0xE33CF0", VA = "0x180E352F0")]
		public void UpdateNumPerBed()
		{
		}
	}
}
