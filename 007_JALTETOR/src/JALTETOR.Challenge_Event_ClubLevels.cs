/*
 * Asset data stored as a ScriptableObjectWithID. It holds one club value and an array of level
 * bands, where each band gives a minimum level, a maximum level and its own int array of campus
 * events. ChooseCampusEvent returns a single int based on this data.
 */
using System;
using BELLENO.Core.Serialisation;
using JALTETOR.CampusEvents;

namespace JALTETOR
{
	/// <summary>
	/// The fields are private but marked SerializeField, so Unity stores and edits them while other
	/// code cannot reach them.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000CFA")]
	public class Challenge_Event_ClubLevels : ScriptableObjectWithID
	{
		// Fields
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003610")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
		[UnityEngine.SerializeField]
		private int _club;
		
		/// <summary>
		/// An array of the nested Level class, which is private, so no code outside this class can
		/// name the element type.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003611")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
		[UnityEngine.SerializeField]
		private Level[] _levels;
		
		// Methods
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B2D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6BE90", Offset = "0xE6A890", VA = "0x180E6BE90")]
		public int ChooseCampusEvent() { return default(int); }
		
		// Nested Types
		
		[System.Serializable]
		[Il2CppDummyDll.TokenAttribute(Token = "0x2000CFB")]
		private class Level
		{
			// Fields
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x4003612")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x10")]
			public int MinLevel;
			
			/// <summary>
			/// Paired with MinLevel to bound a band, for example 1 to 5.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x4003613")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x14")]
			public int MaxLevel;
			
			/// <summary>
			/// Each band carries its own int array, which the type allows to be empty.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x4003614")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
			public int[] CampusEvents;
		}
	}
}
