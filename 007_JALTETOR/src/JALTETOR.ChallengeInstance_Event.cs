/*
 * Runs a challenge tied to one campus event, held with its room, a list of characters, its
 * settings and an int period. It derives from Challenge and overrides its start, finish and
 * destroy hooks, save and restore, entity matching, UI selection and the summary text and icon.
 * Three private handlers each take one nested message type from JALTETOR.CampusEvents.Event, a
 * fourth takes no argument for a new day, and a private RegisterEvents/UnregisterEvents pair sits
 * beside them. The two day-count properties have private setters, so only this class writes them.
 */
using UnityEngine.AddressableAssets;
using JALTETOR.CampusEvents;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using JALTETOR.BuildEvents;

namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x2000CF9")]
	public class ChallengeInstance_Event : Challenge
	{
		// Fields
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x4003609")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD0")]
		private int _period;
		
		/// <summary>
		/// Callers outside the class see a RoomInstance only through the setter-less Room property.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400360A")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xD8")]
		private RoomInstance _room;
		
		/// <summary>
		/// A List rather than an array, so the set of characters can change in place without
		/// replacing the field.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400360B")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE0")]
		private List<CharacterInstance> _characters;
		
		/// <summary>
		/// No property exposes this CampusEventSettings, so only this class reads it.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400360C")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xE8")]
		private CampusEventSettings _settings;
		
		/// <summary>
		/// The same type is taken by SetupForEvent and by OnCampusEventSetupClosed, and is offered
		/// read-only through CampusEvent.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x400360D")]
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0xF0")]
		private CampusEventInstance _campusEvent;
		
		// Properties
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A4")]
		public Challenge_Event DefinitionEvent
		{
			// A getter-only view typed as Challenge_Event, narrower than the base definition type.
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B12")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x164FBE0", Offset = "0x164E5E0", VA = "0x18164FBE0")]
			get { return null; }
		}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A5")]
		public CampusEventInstance CampusEvent
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B13")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x8F2F20", Offset = "0x8F1920", VA = "0x1808F2F20")]
			get { return null; }
		}
		
		/// <summary>
		/// Public getter with a private setter: any caller can read it, but only code in this class
		/// can assign it.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A6")]
		public float InitialDaysTilEvent
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B14")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E3200", Offset = "0x7E1C00", VA = "0x1807E3200")]
			get;
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B15")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x7E3210", Offset = "0x7E1C10", VA = "0x1807E3210")]
			private set;
		}
		
		/// <summary>
		/// A float like InitialDaysTilEvent, so a partial day such as 2.5 can be represented. Its
		/// setter is private as well.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A7")]
		public float RemainingDaysTilEvent
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B16")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x10B24A0", Offset = "0x10B0EA0", VA = "0x1810B24A0")]
			get;
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B17")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0x164E400", Offset = "0x164CE00", VA = "0x18164E400")]
			private set;
		}
		
		/// <summary>
		/// Getter only, so callers cannot replace the room through this property.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x170008A8")]
		public RoomInstance Room
		{
			[Il2CppDummyDll.TokenAttribute(Token = "0x6003B18")]
			[Il2CppDummyDll.AddressAttribute(RVA = "0xA56F60", Offset = "0xA55960", VA = "0x180A56F60")]
			get { return null; }
		}
		
		// Methods
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x164FD50", Offset = "0x164E750", VA = "0x18164FD50", Slot = "5")]
		public override void Destroy() {}
		
		/// <summary>
		/// Private and parameterless, so only this class decides when it runs, as with
		/// UnregisterEvents below.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x164FD70", Offset = "0x164E770", VA = "0x18164FD70")]
		private void RegisterEvents() {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16502E0", Offset = "0x164ECE0", VA = "0x1816502E0")]
		private void UnregisterEvents() {}
		
		/// <summary>
		/// Protected override of the base start hook; the base Challenge class controls when it is
		/// called.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650820", Offset = "0x164F220", VA = "0x181650820", Slot = "33")]
		protected override void OnChallengeStarted() {}
		
		/// <summary>
		/// Public and taking a CampusEventInstance, the same type as the _campusEvent field.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650CE0", Offset = "0x164F6E0", VA = "0x181650CE0")]
		public void SetupForEvent(CampusEventInstance campusEvent) {}
		
		/// <summary>
		/// Protected override of the base finish hook, the counterpart of OnChallengeStarted.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B1F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650EB0", Offset = "0x164F8B0", VA = "0x181650EB0", Slot = "35")]
		protected override void OnChallengeFinished() {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B20")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650F90", Offset = "0x164F990", VA = "0x181650F90", Slot = "39")]
		public override string GetSummaryText() { return null; }
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B21")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650FC0", Offset = "0x164F9C0", VA = "0x181650FC0", Slot = "40")]
		public override AssetReferenceAtlasedSprite GetSummaryIcon() { return null; }
		
		/// <summary>
		/// Returns the base ChallengeSaveData type, so callers get a subclass instance only through
		/// that base reference.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B22")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1650FF0", Offset = "0x164F9F0", VA = "0x181650FF0", Slot = "41")]
		public override ChallengeSaveData Save() { return null; }
		
		/// <summary>
		/// Takes the base ChallengeSaveData type, so any subclass instance can be passed in
		/// together with a ManagedEntityDictionary.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B23")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1651240", Offset = "0x164FC40", VA = "0x181651240", Slot = "42")]
		public override void RestoreFromSave(ChallengeSaveData saveDataIn, ManagedEntityDictionary managedEntities) {}
		
		/// <summary>
		/// Entity is a Unity.Entities value struct, so it is passed by copy and cannot be null.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B24")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16514C0", Offset = "0x164FEC0", VA = "0x1816514C0", Slot = "44")]
		public override bool RelatesTo(Entity entity) { return default(bool); }
		
		/// <summary>
		/// This handler and the next two each accept exactly one nested message type from
		/// JALTETOR.CampusEvents.Event.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B25")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16516A0", Offset = "0x16500A0", VA = "0x1816516A0")]
		private void OnRoundEnded(JALTETOR.CampusEvents.Event.EndMatchRound e) {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B26")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16516C0", Offset = "0x16500C0", VA = "0x1816516C0")]
		private void OnCampusEventEnd(JALTETOR.CampusEvents.Event.End e) {}
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B27")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1651710", Offset = "0x1650110", VA = "0x181651710")]
		private void OnEventAmended(JALTETOR.CampusEvents.Event.Amended e) {}
		
		/// <summary>
		/// Unlike the other handlers it takes no message argument.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B28")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1651780", Offset = "0x1650180", VA = "0x181651780")]
		private void OnNextDay() {}
		
		/// <summary>
		/// Private and returning a float, the same type as both day-count properties.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B29")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16517D0", Offset = "0x16501D0", VA = "0x1816517D0")]
		private float CalculateDaysTilEvent() { return default(float); }
		
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B2A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1651970", Offset = "0x1650370", VA = "0x181651970", Slot = "28")]
		public override void OnUISelect() {}
		
		/// <summary>
		/// Public and taking a FloorAreaPlotInstance; no other member here uses that type.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B2B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x16519A0", Offset = "0x16503A0", VA = "0x1816519A0")]
		public void ScheduleEventInPlot(FloorAreaPlotInstance plot) {}
		
		/// <summary>
		/// Private handler taking the same CampusEventInstance type as SetupForEvent.
		/// </summary>
		[Il2CppDummyDll.TokenAttribute(Token = "0x6003B2C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x1652250", Offset = "0x1650C50", VA = "0x181652250")]
		private void OnCampusEventSetupClosed(CampusEventInstance campusEvent) {}
	}
}
