/*
 * Saves and loads a SubGoal_ClubPrestigeLevelSaveData as a three-slot MessagePack array: version
 * number, prestige-level state and achieved-goal flag. The read method consumes those slots in
 * write order. Serialise and Deserialise hand the private write, name-lookup and read methods to
 * the _versionInfo checks rather than using the stream directly. The object-typed interface
 * members cast or box and forward to them. A static table filled once maps member names to slot
 * indices.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using I2.Loc;
using MessagePack;
using UnityEngine;
using JALTETOR.SetTimelineState;

namespace JALTETOR.AOTFormatters
{
	public class JALTETOR_SubGoal_ClubPrestigeLevelSaveDataAotFormatter : ITypedFormatter<SubGoal_ClubPrestigeLevelSaveData>, ITypedFormatter, IObjectFormatter
	{
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_ClubPrestigeLevelSaveData)instance, ref writer, serialiser);
		/// <summary>
		/// A value that is not this record, null included, starts from the default, and the loaded
		/// value is written back into the caller's object.
		/// </summary>
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			var typedInstance = instance is SubGoal_ClubPrestigeLevelSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Returns the default record without reading from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_ClubPrestigeLevelSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True whatever the type, matching the array header the write method opens with.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// IState is registered as a known type unless it is already the storage type, which
			// affects the branch chosen for the prestige state below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// Three values follow; the reader skips this count and reads by position, so the two
			// sides must match.
			writer.WriteArrayHeader(3);
			double _000 = ((SubGoal_ClubPrestigeLevelSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_ClubPrestigeLevelSaveData)instance).PrestigeLevelState;
			// A missing state is written as nil so the next slot keeps its position.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				// For a runtime type the AotInfo does not know, that type's own formatter writes
				// the state; otherwise the IState formatter does, and reading always uses the
				// IState formatter.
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
			bool achievedGoalLastState = ((SubGoal_ClubPrestigeLevelSaveData)instance).AchievedGoalLastState;
			// Final slot, read with ReadBoolean.
			writer.Write(achievedGoalLastState);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the three slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_ClubPrestigeLevelSaveData _instance_ = new SubGoal_ClubPrestigeLevelSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result prestigeLevelStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.PrestigeLevelState, ref reader, serialiser);
				// A failure returns before the caller's instance changes, dropping the partial
				// record.
				if (prestigeLevelStateResult.Failed)
				{
					return prestigeLevelStateResult;
				}
			}
			_instance_.AchievedGoalLastState = reader.ReadBoolean();
			// Only runs after all three slots are read.
			Unsafe.OptionalUnbox<SubGoal_ClubPrestigeLevelSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Maps a member name read from the stream to its boxed slot index, or null if unlisted;
		/// "PrestigeLevelState" gives 1.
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
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_ClubPrestigeLevelSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_ClubPrestigeLevelSaveData>);
		}

		/// <summary>
		/// Builds an empty record; the reader is not consumed.
		/// </summary>
		private SubGoal_ClubPrestigeLevelSaveData __n7f9f76d0dfe28fd39e6b6719(ref MessagePackReader reader)
		{
			return new SubGoal_ClubPrestigeLevelSaveData();
		}

		public void Serialise(SubGoal_ClubPrestigeLevelSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_ClubPrestigeLevelSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// current boxes the incoming value for the lambda and the version check, and is cast
			// back into instance after the check.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_ClubPrestigeLevelSaveData)current;
			return result;
		}

		/// <summary>
		/// Fills the name table once before the type is first used, with indices 0 to 2 in write
		/// order.
		/// </summary>
		static JALTETOR_SubGoal_ClubPrestigeLevelSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(2);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("PrestigeLevelState", 1);
			dictionary.Add("AchievedGoalLastState", 2);
			JALTETOR_SubGoal_ClubPrestigeLevelSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// The version object both Serialise and Deserialise route through.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
