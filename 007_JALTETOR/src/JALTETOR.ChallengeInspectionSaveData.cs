/*
 * Holds the inspection challenge's persisted state as a subclass of ChallengeSaveData. Visitors
 * and rooms are kept as int arrays and single ints rather than object references, and scores as
 * AppraisalScoreSaveData records, so the data holds no live objects. Each field's name matches a
 * private field of ChallengeInstance_Inspection.
 */
namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000CFD")]
	public class ChallengeInspectionSaveData : ChallengeSaveData
	{
		// Fields
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003616")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		public int[] Visitors;
		
		/// <summary>
		/// This is the second visitor group, beside Visitors. Both are int arrays, so either can be
		/// null or empty independently of the other.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003617")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
		public int[] VisitorsYetToArrive;
		
		/// <summary>
		/// This is a plain count kept apart from RoomsToInspect, so its value need not equal that
		/// array's length.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003618")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
		public int NumRooms;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003619")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
		public int[] RoomsToInspect;
		
		/// <summary>
		/// A single int for the current room, where the runtime class keeps a RoomInstance
		/// reference.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361A")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
		public int RoomToInspectID;
		
		/// <summary>
		/// One record per entry, matching by name the runtime class's array of float lists.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361B")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
		public AppraisalScoreSaveData[] Scores;
		
		// Methods
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B30")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ChallengeInspectionSaveData() {}
	}
}
