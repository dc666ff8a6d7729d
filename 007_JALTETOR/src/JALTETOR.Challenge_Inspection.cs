/*
 * Configures an inspection challenge as a ChallengeDefinition subclass. Its public fields set
 * visitor ids, arrival options, room-count limits, preferred and excluded rooms, pass-rate bands,
 * appraisal entries and an advisor message. CreateChallenge is the factory override that returns a
 * Challenge, and ValidateDataInternal overrides validation with a runtime-log flag and the asset.
 */
using System;
using UnityEngine.AddressableAssets;
using BELLENO.Core;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000CFE")]
	public class Challenge_Inspection : ChallengeDefinition
	{
		// Fields
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361C")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x100")]
		public bool ArriveAsCrowd;
		
		/// <summary>
		/// A bool set alongside ArriveAsCrowd; both are independent flags.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361D")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x101")]
		public bool UseClosestArrivalPoint;
		
		/// <summary>
		/// A single EStatusIcon enum value.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361E")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x104")]
		public EStatusIcon StatusIcon;
		
		/// <summary>
		/// A further independent bool flag.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400361F")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x108")]
		public bool UseSimpleVisitorInspector;
		
		/// <summary>
		/// An int array, matching in type the Visitors field of ChallengeInspectionSaveData.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003620")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x110")]
		public int[] Visitors;
		
		/// <summary>
		/// A single int, kept beside the ArrivalMethods array; both fields exist together.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003621")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x118")]
		public int ArrivalMethod;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003622")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x120")]
		public int[] ArrivalMethods;
		
		/// <summary>
		/// GraphInspect and GraphEnd are two plain ints.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003623")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x128")]
		public int GraphInspect;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003624")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x12C")]
		public int GraphEnd;
		
		/// <summary>
		/// MinRooms and MaxRooms form an int range; for example, 2 and 4 describe two to four
		/// rooms.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003625")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x130")]
		public int MinRooms;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003626")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x134")]
		public int MaxRooms;
		
		/// <summary>
		/// Each entry pairs a float Percentage with an int Score.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003627")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x138")]
		public PassRateScore[] PassRatePercentage;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003628")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x140")]
		public int[] PreferredRooms;
		
		/// <summary>
		/// A separate int array from PreferredRooms, so the same value can appear in both.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003629")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x148")]
		public int[] ExcludedRooms;
		
		/// <summary>
		/// SerializeReference makes Unity store each element by reference with its concrete type,
		/// so entries can be subclasses of InspectionAppraisal and can be null.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400362A")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x150")]
		[UnityEngine.SerializeReference]
		public InspectionAppraisal[] Appraisals;
		
		/// <summary>
		/// A single MessageAdvisorDefinition reference.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400362B")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x158")]
		public MessageAdvisorDefinition AdvisorMessage;
		
		// Methods
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B31")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6BFF0", Offset = "0xE6A9F0", VA = "0x180E6BFF0", Slot = "15")]
		public override Challenge CreateChallenge(ILevelObjectiveOwner owner, bool isChallengeEvent, [System.Runtime.InteropServices.Optional] int? id) { return null; }
		
		/// <summary>
		/// Override that receives a runtime-log flag and the UnityEngine.Object asset being
		/// validated.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B32")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6C080", Offset = "0xE6AA80", VA = "0x180E6C080", Slot = "14")]
		public override void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset) {}
		
		/// <summary>
		/// Public parameterless constructor, as Unity needs in order to create the asset.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B33")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0xE6C130", Offset = "0xE6AB30", VA = "0x180E6C130")]
		public Challenge_Inspection() {}
		
		// Nested Types
		
		[System.Serializable]
		[Il2CppDummyDll.TokenAttribute(Token = "0x2000CFF")]
		public struct PassRateScore
		{
			// Fields
			
			[Il2CppDummyDll.TokenAttribute(Token = "0x400362C")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x0")]
			public float Percentage;
			
			/// <summary>
			/// An int paired with the float Percentage field in the same entry.
			/// </summary>
			[Il2CppDummyDll.TokenAttribute(Token = "0x400362D")]
			[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x4")]
			public int Score;
		}
	}
}
