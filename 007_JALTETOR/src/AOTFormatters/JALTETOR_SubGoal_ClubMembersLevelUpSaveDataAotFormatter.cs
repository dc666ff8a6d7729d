/*
 * Saves and loads a SubGoal_ClubMembersLevelUpSaveData as a three-slot MessagePack array of
 * version number, level-up goal state and achieved-goal flag. The read method reads the slots in
 * the order the write method writes them. Serialise and Deserialise pass the private write,
 * name-lookup and read methods to the _versionInfo checks. The object-typed interface members cast
 * or box the value and forward to those typed methods. A static table maps each member name to its
 * slot index.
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
	public class JALTETOR_SubGoal_ClubMembersLevelUpSaveDataAotFormatter : ITypedFormatter<SubGoal_ClubMembersLevelUpSaveData>, ITypedFormatter, IObjectFormatter
	{
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => Serialise((SubGoal_ClubMembersLevelUpSaveData)instance, ref writer, serialiser);
		/// <summary>
		/// Anything that is not this record, null included, is replaced by the default value before
		/// loading, and the result is assigned back to the caller's object.
		/// </summary>
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser)
		{
			var typedInstance = instance is SubGoal_ClubMembersLevelUpSaveData typed ? typed : default;
			var result = Deserialise(ref typedInstance, ref reader, serialiser);
			instance = typedInstance;
			return result;
		}
		/// <summary>
		/// Returns the record's default value and does not read from the reader.
		/// </summary>
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_ClubMembersLevelUpSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// True for any type, consistent with the array header written first.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => true;

		private void __n2c22073dbcc61596ca19b5f8(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Unless the storage type is IState itself, IState is registered as known before
			// writing, and that can decide which branch the level-up state takes below.
			bool storedAsOtherType = storageType != typeof(IState);
			if (storedAsOtherType)
			{
				serialiser.AotInfo.AddKnownType(typeof(IState));
			}
			// The count of 3 has to match the values that follow, since reading skips the header
			// count and relies on position.
			writer.WriteArrayHeader(3);
			double _000 = ((SubGoal_ClubMembersLevelUpSaveData)instance).VersionNumber;
			writer.Write(_000);
			IState _001 = ((SubGoal_ClubMembersLevelUpSaveData)instance).LevelUpGoalState;
			// Writing nil for a missing state keeps the three-slot layout intact.
			bool hasState = _001 != null;
			if (hasState)
			{
				bool knownType = serialiser.AotInfo.KnownType(_001.GetType());
				// A state of a type the AotInfo does not know uses the formatter for its concrete
				// type, otherwise the IState formatter; loading always uses the IState formatter.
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
			bool achievedGoalLastState = ((SubGoal_ClubMembersLevelUpSaveData)instance).AchievedGoalLastState;
			// Third slot, read with ReadBoolean.
			writer.Write(achievedGoalLastState);
		}

		private CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Loading builds a fresh record from the three slots, in the order the write method above
			// puts them, and stores it in the boxed record passed in once every slot is read.
			SubGoal_ClubMembersLevelUpSaveData _instance_ = new SubGoal_ClubMembersLevelUpSaveData();
			reader.ReadArrayHeader();
			_instance_.VersionNumber = reader.ReadDouble();
			if (!reader.TryReadNil())
			{
				CalviZa.Result levelUpGoalStateResult = serialiser.FormatterResolver.GetFormatterWithVerify<IState>().Deserialise(ref _instance_.LevelUpGoalState, ref reader, serialiser);
				// Returning here leaves the caller's instance as it was and throws away the new
				// record.
				if (levelUpGoalStateResult.Failed)
				{
					return levelUpGoalStateResult;
				}
			}
			_instance_.AchievedGoalLastState = reader.ReadBoolean();
			// Executed only after every slot has been read successfully.
			Unsafe.OptionalUnbox<SubGoal_ClubMembersLevelUpSaveData>(ref instance) = _instance_;
			return CalviZa.Result.Success;
		}

		/// <summary>
		/// Resolves a member name from the stream to its boxed slot index, or null if unknown;
		/// "LevelUpGoalState" gives 1.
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
			return storageType != typeof(MemberwiseCloningFormatter<SubGoal_ClubMembersLevelUpSaveData>);
		}

		private bool __n2556b126b398fd417ef383b2(Type type)
		{
			return type != typeof(MemberwiseCloningFormatter<SubGoal_ClubMembersLevelUpSaveData>);
		}

		/// <summary>
		/// Produces a fresh record without reading from the reader.
		/// </summary>
		private SubGoal_ClubMembersLevelUpSaveData __n655f6a9d2b4a68790be7c991(ref MessagePackReader reader)
		{
			return new SubGoal_ClubMembersLevelUpSaveData();
		}

		public void Serialise(SubGoal_ClubMembersLevelUpSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			this._versionInfo.CheckSerialiseVersion(serialiser, this.__n2c22073dbcc61596ca19b5f8, instance, ref writer);
		}

		public Result Deserialise(ref SubGoal_ClubMembersLevelUpSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			object current = instance;
			// current boxes the value for sharing with the lambda and the version check, then is
			// cast back into instance once the check returns.
			Result result = this._versionInfo.CheckDeserialiseVersion<object>(serialiser, this.__n1393bbb5fbd9fda8c2cdd991, () => current, null, this.__n4f8f589a6b3a2285e615a305, ref reader);
			instance = (SubGoal_ClubMembersLevelUpSaveData)current;
			return result;
		}

		/// <summary>
		/// Built once before first use, with indices 0 to 2 matching the write order.
		/// </summary>
		static JALTETOR_SubGoal_ClubMembersLevelUpSaveDataAotFormatter()
		{
			Dictionary<string, int> dictionary = new Dictionary<string, int>(2);
			dictionary.Add("VersionNumber", 0);
			dictionary.Add("LevelUpGoalState", 1);
			dictionary.Add("AchievedGoalLastState", 2);
			JALTETOR_SubGoal_ClubMembersLevelUpSaveDataAotFormatter.memberDeserialiseLookup = dictionary;
		}

		/// <summary>
		/// The version object both Serialise and Deserialise depend on.
		/// </summary>
		private readonly AotVersionInfo _versionInfo;

		private static readonly Dictionary<string, int> memberDeserialiseLookup;
	}
}
