/*
 * Writes a SubGoal_CampusMaintenanceSaveData as a three-slot MessagePack array holding the version
 * number, the goal state and the achieved-goal flag. The read method takes those slots back in the
 * same order. Serialise and Deserialise pass the private write, name-lookup and read methods to
 * the _versionInfo checks rather than using the stream directly. The object-typed interface
 * members cast or box and forward to them, and a static table maps member names to slot indices.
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
	public class JALTETOR_SubGoal_CampusMaintenanceSaveDataAotFormatter : ITypedFormatter<SubGoal_CampusMaintenanceSaveData>, ITypedFormatter, IObjectFormatter
	{
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_CampusMaintenanceSaveData)instance, ref writer, serialiser);
		/// <summary>
		/// If the object is not this record, null included, loading starts from the default value;
		/// the result replaces the caller's reference either way.
		/// </summary>
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			var typedInstance = instance is SubGoal_CampusMaintenanceSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Hands back the record's default value and leaves the reader where it is.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CampusMaintenanceSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True for every type, in line with the array header written first.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// IState is registered as a known type whenever the storage type is something else,
			// and that registration can steer the known-type branch for the goal state below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// Three values follow, and this count must stay equal to them; reading ignores the
			// count and goes by position.
			writer.WriteArrayHeader(3);
			double _000 = ((SubGoal_CampusMaintenanceSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_CampusMaintenanceSaveData)instance).GoalState;
			// With no goal state a nil is written in its place, so the slot count stays at three.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				// For an unknown runtime type the formatter for that concrete type writes the
				// state; otherwise the IState formatter does. Reading always goes through the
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
			bool achievedGoalLastState = ((SubGoal_CampusMaintenanceSaveData)instance).AchievedGoalLastState;
			// Last slot, read back with ReadBoolean.
			writer.Write(achievedGoalLastState);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the three slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_CampusMaintenanceSaveData _instance_ = new SubGoal_CampusMaintenanceSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result goalStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.GoalState, ref reader, serialiser);
				// On failure the method returns before the caller's instance is touched,
				// discarding the new record.
				if (goalStateResult.Failed)
				{
					return goalStateResult;
				}
			}
			_instance_.AchievedGoalLastState = reader.ReadBoolean();
			// Only reached once all three slots have been read.
			Unsafe.OptionalUnbox<SubGoal_CampusMaintenanceSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Turns a member name read from the stream into its slot index, boxed, or null when the
		/// name is not listed; "GoalState" yields 1.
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
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_CampusMaintenanceSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_CampusMaintenanceSaveData>);
		}

		/// <summary>
		/// Creates an empty record; the reader is not read.
		/// </summary>
		private SubGoal_CampusMaintenanceSaveData __n68975117318898abc77acfa4(ref MessagePackReader reader)
		{
			return new SubGoal_CampusMaintenanceSaveData();
		}

		public void Serialise(SubGoal_CampusMaintenanceSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_CampusMaintenanceSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// The incoming value is boxed into current for the lambda and the version check;
			// whatever current holds afterwards is cast back into instance.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_CampusMaintenanceSaveData)current;
			return result;
		}

		/// <summary>
		/// Fills the name table once, before the type's first use, with indices 0 to 2 in write
		/// order.
		/// </summary>
		static JALTETOR_SubGoal_CampusMaintenanceSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(2);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("GoalState", 1);
			dictionary.Add("AchievedGoalLastState", 2);
			JALTETOR_SubGoal_CampusMaintenanceSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// The version object that both public methods route through.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
