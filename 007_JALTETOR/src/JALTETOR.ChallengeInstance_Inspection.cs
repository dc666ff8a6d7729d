/*
 * Runs an inspection challenge around a cluster entity. It splits its visitors into those present
 * and those yet to arrive, and keeps a room count, a list of rooms to inspect, the current room
 * and per-index lists of float scores. Private steps for scheduling, score setup, arrivals,
 * sending visitors onward, ending and room appraisal sit beside handlers for a removed room and
 * for characters arriving, departing or being destroyed. It overrides Challenge's lifecycle,
 * per-frame update, scoring, save and restore with a separate late restore check, and UI hooks.
 * ChallengeInspectionSaveData has a field whose name matches each stored field here except
 * _cluster.
 */
using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using JALTETOR.BuildEvents;
using JALTETOR.CharacterEvents;

namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000D00")]
	public class ChallengeInstance_Inspection : Challenge
	{
		// Fields
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x400362E")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD0")]
		private Entity _cluster;
		
		/// <summary>
		/// Visitors already present are kept as a List&lt;VisitorInstance&gt;, separate from those
		/// yet to arrive.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400362F")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD8")]
		private List<VisitorInstance> _visitors;
		
		/// <summary>
		/// Kept as a separate list, so a visitor can be moved from this list to _visitors by
		/// removing it here and adding it there.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003630")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE0")]
		private List<VisitorInstance> _visitorsYetToArrive;
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003631")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE8")]
		private int _numRooms;
		
		/// <summary>
		/// An int kept apart from _roomsToInspect, so its value need not equal that list's Count.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003632")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF0")]
		private List<RoomInstance> _roomsToInspect;
		
		/// <summary>
		/// A single current room, alongside the full _roomsToInspect list.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003633")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF8")]
		private RoomInstance _roomToInspect;
		
		/// <summary>
		/// An array of lists: each outer slot holds its own variable-length List&lt;float&gt;, so
		/// one slot can hold, for example, three samples while another holds none.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003634")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x100")]
		private List<float>[] _scores;
		
		// Properties
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A9")]
		private Challenge_Inspection DefinitionInspection
		{
			// Private and getter-only, typed as Challenge_Inspection, a narrower view than the
			// base definition.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B34")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x1652560", Offset = "0x1650F60", VA = "0x181652560")]
			get { return null; }
		}
		
		/// <summary>
		/// Getter-only bool, so callers cannot set the ended state through this property.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008AA")]
		public bool HasInspectionEnded
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B35")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x16525D0", Offset = "0x1650FD0", VA = "0x1816525D0")]
			get { return default(bool); }
		}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008AB")]
		public override int DaysSinceStart
		{
			// Overrides the base getter-only property, so callers using a Challenge reference
			// reach this version.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B36")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x16525E0", Offset = "0x1650FE0", VA = "0x1816525E0", Slot = "30")]
			get { return default(int); }
		}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008AC")]
		public IList<InspectionAppraisal> Appraisals
		{
			// An InspectionAppraisal[] such as Challenge_Inspection.Appraisals converts implicitly
			// to IList<InspectionAppraisal>. If such an array is returned, Add or Remove through
			// the interface throws NotSupportedException, while indexed writes still succeed.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B38")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x1652BF0", Offset = "0x16515F0", VA = "0x181652BF0")]
			get { return null; }
		}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008AD")]
		public float OverallScore
		{
			// A float, whereas CalculateChallengeScore further down returns an int.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3A")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x1652DE0", Offset = "0x16517E0", VA = "0x181652DE0")]
			get { return default(float); }
		}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008AE")]
		public float InspectionProgress
		{
			// Getter-only float, so callers cannot write it.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3B")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x1652E80", Offset = "0x1651880", VA = "0x181652E80")]
			get { return default(float); }
		}
		
		// Methods
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B39")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1652C20", Offset = "0x1651620", VA = "0x181652C20")]
		public float CalculateScore(int appraisalIndex) { return default(float); }
		
		/// <summary>
		/// Override of the base Destroy.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1652F00", Offset = "0x1651900", VA = "0x181652F00", Slot = "5")]
		public override void Destroy() {}
		
		/// <summary>
		/// Protected override of the base start hook; the base class controls when it runs.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1653580", Offset = "0x1651F80", VA = "0x181653580", Slot = "33")]
		protected override void OnChallengeStarted() {}
		
		/// <summary>
		/// Private and parameterless, so the number of score slots it can use comes from the
		/// instance's own state.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16536C0", Offset = "0x16520C0", VA = "0x1816536C0")]
		private void InitialiseScores() {}
		
		/// <summary>
		/// Private and parameterless, like InitialiseScores.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B3F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1653A00", Offset = "0x1652400", VA = "0x181653A00")]
		private void GenerateSchedule() {}
		
		/// <summary>
		/// Takes a Build.Room.Removed message from JALTETOR.BuildEvents, the only build event type
		/// used here.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B40")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16542F0", Offset = "0x1652CF0", VA = "0x1816542F0")]
		private void OnRoomRemoved(JALTETOR.BuildEvents.Build.Room.Removed e) {}
		
		/// <summary>
		/// Private and parameterless, alongside the two SendToNextInspection overloads below.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B41")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16545F0", Offset = "0x1652FF0", VA = "0x1816545F0")]
		private void StartNextInspection() {}
		
		/// <summary>
		/// Parameterless overload; the overload below takes a single VisitorInstance, and C# picks
		/// between them by argument count.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B42")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16546E0", Offset = "0x16530E0", VA = "0x1816546E0")]
		private void SendToNextInspection() {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B43")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1654810", Offset = "0x1653210", VA = "0x181654810")]
		private void SendToNextInspection(VisitorInstance visitor) {}
		
		/// <summary>
		/// Private and parameterless, while HasInspectionEnded is the public bool read.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B44")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1654920", Offset = "0x1653320", VA = "0x181654920")]
		private void EndInspection() {}
		
		/// <summary>
		/// Plural counterpart of StartArrival, which takes one visitor.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B45")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1654B40", Offset = "0x1653540", VA = "0x181654B40")]
		private void StartArrivals() {}
		
		/// <summary>
		/// destination is a Vector3?, so null is a valid argument distinct from every position,
		/// including Vector3.zero.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B46")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655030", Offset = "0x1653A30", VA = "0x181655030")]
		private void StartArrival(ArrivalsManager arrivalsManager, VisitorInstance visitorInstance, Vector3? destination) {}
		
		/// <summary>
		/// This handler and the next two each take one message type from JALTETOR.CharacterEvents.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B47")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655180", Offset = "0x1653B80", VA = "0x181655180")]
		private void OnArrived(JALTETOR.CharacterEvents.Character.Arrived e) {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B48")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16557D0", Offset = "0x16541D0", VA = "0x1816557D0")]
		private void OnDeparted(JALTETOR.CharacterEvents.Character.Departed e) {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B49")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655850", Offset = "0x1654250", VA = "0x181655850")]
		private void OnVisitorDestroyed(JALTETOR.CharacterEvents.Visitor.Destroyed e) {}
		
		/// <summary>
		/// Private, taking a single VisitorInstance.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655870", Offset = "0x1654270", VA = "0x181655870")]
		private void RemoveVisitor(VisitorInstance visitor) {}
		
		/// <summary>
		/// Receives timeDelta as a float each time the base class calls it.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655A20", Offset = "0x1654420", VA = "0x181655A20", Slot = "38")]
		protected override void UpdateChallenge(float timeDelta) {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655BB0", Offset = "0x16545B0", VA = "0x181655BB0", Slot = "39")]
		public override string GetSummaryText() { return null; }
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x95DDE0", Offset = "0x95C7E0", VA = "0x18095DDE0", Slot = "40")]
		public override AssetReferenceAtlasedSprite GetSummaryIcon() { return null; }
		
		/// <summary>
		/// Returns the base ChallengeSaveData type, so callers get a subclass instance only through
		/// that base reference.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1655D90", Offset = "0x1654790", VA = "0x181655D90", Slot = "41")]
		public override ChallengeSaveData Save() { return null; }
		
		/// <summary>
		/// Takes the base ChallengeSaveData type plus a ManagedEntityDictionary.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B4F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1656490", Offset = "0x1654E90", VA = "0x181656490", Slot = "42")]
		public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities) {}
		
		/// <summary>
		/// A separate override from RestoreFromSave, taking a LevelSaveDataVersion instead of save
		/// data.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B50")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1656C70", Offset = "0x1655670", VA = "0x181656C70", Slot = "43")]
		public override void LateRestoreCheck(JALTETOR.Save.LevelSaveDataVersion saveDataVersion) {}
		
		/// <summary>
		/// Entity is a value struct, so the argument is a copy and never null.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B51")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "44")]
		public override bool RelatesTo(Entity entity) { return default(bool); }
		
		/// <summary>
		/// Private and parameterless, beside the public CalculateChallengeScore.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B52")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1656EB0", Offset = "0x16558B0", VA = "0x181656EB0")]
		private void CalculateRoomAppraisal() {}
		
		/// <summary>
		/// Returns an int, while OverallScore exposes a float.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B53")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16571C0", Offset = "0x1655BC0", VA = "0x1816571C0", Slot = "32")]
		public override int CalculateChallengeScore() { return default(int); }
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B54")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1657540", Offset = "0x1655F40", VA = "0x181657540", Slot = "28")]
		public override void OnUISelect() {}
		
		/// <summary>
		/// Private bool check over the visitors, taking no arguments.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B55")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1657640", Offset = "0x1656040", VA = "0x181657640")]
		private bool AreVisitorsReady() { return default(bool); }
	}
}
