/*
 * Saves and loads a SubGoal_CampusEventCrowdSizeSaveData as a six-slot MessagePack array: version
 * number, event state, current crowd size, crowd sizes, then the base and bonus target flags. The
 * read method takes the slots back in that same fixed order. The public Serialise and Deserialise
 * do not touch the stream themselves; they hand the private write, name-lookup and read methods to
 * the _versionInfo checks. The object-typed interface members cast or box the value and forward to
 * those two typed methods. A static table, filled once, maps each member name to its slot index.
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
	public class JALTETOR_SubGoal_CampusEventCrowdSizeSaveDataAotFormatter : ITypedFormatter<SubGoal_CampusEventCrowdSizeSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// An object of any other type makes this cast throw, so callers must pass this record
		/// type.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_CampusEventCrowdSizeSaveData)instance, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Anything that is not this record, null included, starts as the default value, and
			// the loaded result is then written back into the caller's object reference.
			var typedInstance = instance is SubGoal_CampusEventCrowdSizeSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Returns the default value of the record without reading anything from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CampusEventCrowdSizeSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// Answers true for every type, which matches the array header the write method opens with.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// When the declared storage type is not IState, IState itself is registered as a known
			// type before any member is written, which can change the known-type check made for
			// the state value below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// The count of 6 must equal the number of values written below, because the read side
			// reads this header without checking it and takes slots purely by position.
			writer.WriteArrayHeader(6);
			double _000 = ((SubGoal_CampusEventCrowdSizeSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_CampusEventCrowdSizeSaveData)instance).EventState;
			// A null state is written as nil, which the read side detects with TryReadNil, and
			// then the field stays as the new record has it.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				bool unknownType = !knownType;
				// A state whose runtime type the AotInfo does not know is written by the formatter
				// resolved for that concrete type, while a known one goes through the IState
				// formatter; the read side always uses the IState formatter.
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
			// Slot 2, read back with ReadInt32.
			writer.Write(((SubGoal_CampusEventCrowdSizeSaveData)instance).CurrentCrowdSize);
			SubGoal_CampusEventCrowdSizeSaveData.SubGoalCrowdSize _004 = ((SubGoal_CampusEventCrowdSizeSaveData)instance).CrowdSizes;
			bool hasCrowdSizes = _004 != null;
			if (hasCrowdSizes)
			{
				serialiser.FormatterResolver.GetFormatterWithVerify<SubGoal_CampusEventCrowdSizeSaveData.SubGoalCrowdSize>().Serialise(_004, ref writer, serialiser);
			}
			else
			{
				writer.WriteNil();
			}
			// The two flags are read back in this same order, base before bonus, so swapping them
			// on one side only swaps their values on load.
			writer.Write(((SubGoal_CampusEventCrowdSizeSaveData)instance).AchievedBaseTargetLastState);
			writer.Write(((SubGoal_CampusEventCrowdSizeSaveData)instance).AchievedBonusTargetLastState);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the six slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_CampusEventCrowdSizeSaveData _instance_ = new SubGoal_CampusEventCrowdSizeSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result stateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.EventState, ref reader, serialiser);
				// Returning at the first failed member leaves the caller's instance untouched and
				// drops the partly filled record.
				if (stateResult.Failed)
				{
					return stateResult;
				}
			}
			_instance_.CurrentCrowdSize = reader.ReadInt32();
			if (!reader.TryReadNil())
			{
				CalviZa.Result crowdSizesResult = serialiser.FormatterResolver.GetFormatterWithVerify<SubGoal_CampusEventCrowdSizeSaveData.SubGoalCrowdSize>().Deserialise(ref _instance_.CrowdSizes, ref reader, serialiser);
				if (crowdSizesResult.Failed)
				{
					return crowdSizesResult;
				}
			}
			_instance_.AchievedBaseTargetLastState = reader.ReadBoolean();
			_instance_.AchievedBonusTargetLastState = reader.ReadBoolean();
			// Reached only after all six slots are read, so the boxed instance is replaced in one
			// step.
			Unsafe.OptionalUnbox<SubGoal_CampusEventCrowdSizeSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Reads one member name from the stream and returns its slot index boxed as an int, or
		/// null for a name not in the table; for example "CurrentCrowdSize" gives 2.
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
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_CampusEventCrowdSizeSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_CampusEventCrowdSizeSaveData>);
		}

		/// <summary>
		/// Builds a new record and reads nothing from the reader.
		/// </summary>
		private SubGoal_CampusEventCrowdSizeSaveData __n6671f4158b2476c82afa0460(ref MessagePackReader reader)
		{
			return new SubGoal_CampusEventCrowdSizeSaveData();
		}

		public void Serialise(SubGoal_CampusEventCrowdSizeSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_CampusEventCrowdSizeSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// current boxes the incoming value so the lambda and the version check share one
			// variable; after the check, whatever current holds is cast back into the caller's
			// instance.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_CampusEventCrowdSizeSaveData)current;
			return result;
		}

		/// <summary>
		/// Runs once, before the type is first used, so the table is filled before any name is
		/// resolved; indices 0 to 5 follow the write order.
		/// </summary>
		static JALTETOR_SubGoal_CampusEventCrowdSizeSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(4);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("EventState", 1);
			dictionary.Add("CurrentCrowdSize", 2);
			dictionary.Add("CrowdSizes", 3);
			dictionary.Add("AchievedBaseTargetLastState", 4);
			dictionary.Add("AchievedBonusTargetLastState", 5);
			JALTETOR_SubGoal_CampusEventCrowdSizeSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// Both Serialise and Deserialise go through this object rather than writing or reading the
		/// stream directly.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
