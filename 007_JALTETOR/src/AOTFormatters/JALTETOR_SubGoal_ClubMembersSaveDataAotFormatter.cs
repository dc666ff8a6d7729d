/*
 * Saves and loads a SubGoal_ClubMembersSaveData as a five-slot MessagePack array. The slots hold
 * the version number, the total-members state, the optional last total, the new-member progress
 * text and the member total. Reading takes them in the same order. Three slots can hold nil: the
 * state, the nullable int and the string each write nil when empty, and loading leaves the field
 * as a new record has it on nil. Serialise and Deserialise give the private write, name-lookup and
 * read methods to the _versionInfo checks. The object-typed members forward to them, and a static
 * table maps names to slot indices.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using I2.Loc;
using MessagePack;
using JALTETOR;
using JALTETOR.SetTimelineState;
using UnityEngine;

namespace JALTETOR.AOTFormatters
{
	public class JALTETOR_SubGoal_ClubMembersSaveDataAotFormatter : ITypedFormatter<SubGoal_ClubMembersSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// The cast throws for an object of another type.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_ClubMembersSaveData)instance, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// A non-matching or null object becomes the default value before loading, and the
			// outcome is stored back in the caller's reference.
			var typedInstance = instance is SubGoal_ClubMembersSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Returns the default record and leaves the reader unread.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_ClubMembersSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True for every type, in keeping with the leading array header.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// When stored as anything but IState, IState is registered as known first, and that
			// influences the known-type check on the state below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// Five values follow; reading ignores this count and goes by position, so both sides
			// must keep the same layout.
			writer.WriteArrayHeader(5);
			double _000 = ((SubGoal_ClubMembersSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_ClubMembersSaveData)instance).TotalClubMembersState;
			// A null state is written as nil to hold its slot.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				// An unknown runtime type is written with its own concrete formatter, a known one
				// with the IState formatter; reading always uses the IState formatter.
				bool unknownType = !knownType;
				if (unknownType)
				{
					object _002 = _001;
					serialiser.FormatterResolver.GetFormatterWithVerify(_001.GetType()).Serialise(ref _002, _001.GetType(), ref writer, serialiser);
				}
				else
				{
					IState _003 = _001;
					serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Serialise(_003, ref writer, serialiser);
				}
			}
			else
			{
				writer.WriteNil();
			}
			bool hasLastState = ((SubGoal_ClubMembersSaveData)instance).TotalClubMembersLastState.HasValue;
			// An int? without a value is written as nil; one with a value goes through the int?
			// formatter, which the read side also uses. For example, null writes nil and 12 is
			// written by that formatter.
			if (hasLastState)
			{
				int? _004 = ((SubGoal_ClubMembersSaveData)instance).TotalClubMembersLastState;
				serialiser.FormatterResolver.GetFormatterWithVerify<int?>().Serialise(_004, ref writer, serialiser);
			}
			else
			{
				writer.WriteNil();
			}
			bool hasProgress = ((SubGoal_ClubMembersSaveData)instance).NewClubMemberProgress != null;
			// A null progress string is written as nil; otherwise the string formatter writes it,
			// and the same formatter reads it back.
			if (hasProgress)
			{
				string _005 = ((SubGoal_ClubMembersSaveData)instance).NewClubMemberProgress;
				serialiser.FormatterResolver.GetFormatterWithVerify<string>().Serialise(_005, ref writer, serialiser);
			}
			else
			{
				writer.WriteNil();
			}
			int _006 = ((SubGoal_ClubMembersSaveData)instance).TotalClubMembers;
			// Last slot, read back with ReadInt32.
			writer.Write(_006);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the five slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_ClubMembersSaveData _instance_ = new SubGoal_ClubMembersSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result totalClubMembersStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.TotalClubMembersState, ref reader, serialiser);
				if (totalClubMembersStateResult.Failed)
				{
					return totalClubMembersStateResult;
				}
			}
			// A nil here means the last total had no value, and the nullable field is left as the
			// new record has it.
			if (!reader.TryReadNil())
			{
				CalviZa.Result totalClubMembersLastStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<int?>().Deserialise(ref _instance_.TotalClubMembersLastState, ref reader, serialiser);
				// Each failing member returns at once, so later slots are not read and the
				// caller's instance is untouched.
				if (totalClubMembersLastStateResult.Failed)
				{
					return totalClubMembersLastStateResult;
				}
			}
			if (!reader.TryReadNil())
			{
				CalviZa.Result newClubMemberProgressResult = serialiser.FormatterResolver.GetFormatterWithVerify<string>().Deserialise(ref _instance_.NewClubMemberProgress, ref reader, serialiser);
				if (newClubMemberProgressResult.Failed)
				{
					return newClubMemberProgressResult;
				}
			}
			_instance_.TotalClubMembers = reader.ReadInt32();
			// Reached only after all five slots have loaded.
			Unsafe.OptionalUnbox<SubGoal_ClubMembersSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Returns the boxed slot index for a member name read from the stream, or null for an
		/// unknown name; "NewClubMemberProgress" gives 3.
		/// </summary>
		private object __n1393bbb5fbd9fda8c2cdd991(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			int result;
			if (memberDeserialiseLookup.TryGetValue(reader.ReadString(), out result))
			{
				return result;
			}
			return null;
		}

		private bool __n427206ea4a8d6a1ea276332b(Type storageType)
		{
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_ClubMembersSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_ClubMembersSaveData>);
		}

		/// <summary>
		/// Creates an empty record and consumes nothing from the reader.
		/// </summary>
		private SubGoal_ClubMembersSaveData __n7fa7fd06ed52a1a900e2cb61(ref MessagePackReader reader)
		{
			return new SubGoal_ClubMembersSaveData();
		}

		public void Serialise(SubGoal_ClubMembersSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_ClubMembersSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// current boxes the value so the lambda and the version check share it; whatever it
			// holds afterwards is cast back into instance.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_ClubMembersSaveData)current;
			return result;
		}

		/// <summary>
		/// Runs once before first use and fills indices 0 to 4 in write order.
		/// </summary>
		static JALTETOR_SubGoal_ClubMembersSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(5);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("TotalClubMembersState", 1);
			dictionary.Add("TotalClubMembersLastState", 2);
			dictionary.Add("NewClubMemberProgress", 3);
			dictionary.Add("TotalClubMembers", 4);
			JALTETOR_SubGoal_ClubMembersSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// The version object through which both public methods reach the stream.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
