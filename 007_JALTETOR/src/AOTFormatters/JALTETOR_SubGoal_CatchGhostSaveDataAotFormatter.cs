/*
 * Saves and loads a SubGoal_CatchGhostSaveData as a seven-slot MessagePack array: version number,
 * ghost-catching state, four integer modifiers and the completed flag. The read method consumes
 * the slots in the order the write method emits them. Serialise and Deserialise do not handle the
 * stream themselves but give the private write, name-lookup and read methods to the _versionInfo
 * checks. The untyped interface members cast or box the value and forward to those methods. A
 * static table built once maps member names to slot indices 0 to 6.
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
	public class JALTETOR_SubGoal_CatchGhostSaveDataAotFormatter : ITypedFormatter<SubGoal_CatchGhostSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// Passing an object of another type makes this cast throw.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_CatchGhostSaveData)instance, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// A non-matching or null object is replaced by the default value before loading, and
			// the loaded value is written back to the caller's reference.
			var typedInstance = instance is SubGoal_CatchGhostSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Returns the default record without consuming anything from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CatchGhostSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// Always true, agreeing with the array header the write method starts with.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// When stored as anything other than IState, IState is added to the known types first,
			// which feeds the known-type test for the state below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// Seven values follow; the reader does not check this count and reads by position, so
			// the two must stay in step.
			writer.WriteArrayHeader(7);
			double _000 = ((SubGoal_CatchGhostSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_CatchGhostSaveData)instance).CatchGhostState;
			// A missing state becomes nil, which loading skips with TryReadNil, leaving the field
			// as a new record has it.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				// States of a runtime type the AotInfo does not know are written with that
				// concrete type's formatter; known ones use the IState formatter, which is also
				// the only formatter used when reading.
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
			int completeGoalModifier = ((SubGoal_CatchGhostSaveData)instance).CompleteGoalModifier;
			// The four modifiers go out in this order and come back with four ReadInt32 calls in
			// the same order, so reordering one side mixes up their values.
			writer.Write(completeGoalModifier);
			int completeGoalModifierLastState = ((SubGoal_CatchGhostSaveData)instance).CompleteGoalModifierLastState;
			writer.Write(completeGoalModifierLastState);
			int completedModifier = ((SubGoal_CatchGhostSaveData)instance).CompletedModifier;
			writer.Write(completedModifier);
			int completedModifierLastState = ((SubGoal_CatchGhostSaveData)instance).CompletedModifierLastState;
			writer.Write(completedModifierLastState);
			bool completed = ((SubGoal_CatchGhostSaveData)instance).Completed;
			// Final slot, read back with ReadBoolean.
			writer.Write(completed);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the seven slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_CatchGhostSaveData _instance_ = new SubGoal_CatchGhostSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result catchGhostStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.CatchGhostState, ref reader, serialiser);
				// A failed state read returns at once, so none of the later slots are read and the
				// caller's instance keeps its old value.
				if (catchGhostStateResult.Failed)
				{
					return catchGhostStateResult;
				}
			}
			_instance_.CompleteGoalModifier = reader.ReadInt32();
			_instance_.CompleteGoalModifierLastState = reader.ReadInt32();
			_instance_.CompletedModifier = reader.ReadInt32();
			_instance_.CompletedModifierLastState = reader.ReadInt32();
			_instance_.Completed = reader.ReadBoolean();
			// Runs only once all seven slots are read, so the caller never sees a half-loaded
			// record.
			Unsafe.OptionalUnbox<SubGoal_CatchGhostSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Maps a member name read from the stream to its boxed slot index, or null when unlisted;
		/// "CompletedModifier" gives 4.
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
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_CatchGhostSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_CatchGhostSaveData>);
		}

		/// <summary>
		/// Returns a fresh record; nothing is read from the reader.
		/// </summary>
		private SubGoal_CatchGhostSaveData __n75225269431ad8fe9009e3f2(ref MessagePackReader reader)
		{
			return new SubGoal_CatchGhostSaveData();
		}

		public void Serialise(SubGoal_CatchGhostSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_CatchGhostSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// current boxes the value so it can be shared with the lambda and the version check;
			// afterwards it is cast back and stored in instance.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_CatchGhostSaveData)current;
			return result;
		}

		/// <summary>
		/// Fills the table once, before the type is first used, with one entry per written slot, 0
		/// through 6.
		/// </summary>
		static JALTETOR_SubGoal_CatchGhostSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(6);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("CatchGhostState", 1);
			dictionary.Add("CompleteGoalModifier", 2);
			dictionary.Add("CompleteGoalModifierLastState", 3);
			dictionary.Add("CompletedModifier", 4);
			dictionary.Add("CompletedModifierLastState", 5);
			dictionary.Add("Completed", 6);
			JALTETOR_SubGoal_CatchGhostSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// Both public methods go through this object instead of reaching the stream themselves.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
