/*
 * Converts SubGoal_CompleteInboxRequestsSaveData to and from a MessagePack map keyed by member
 * name. IObjectFormatter calls reach private wrappers that cast the object and call the typed
 * Serialise or Deserialise. Serialise writes seven pairs in a fixed order: an int marker from
 * _versionInfo, the two goal fields and four int counters. Deserialise accepts keys in any order,
 * resolving each through memberDeserialiseLookup, which the static constructor builds after
 * comparing the AotTypes count with seven.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8F RID: 8079
	public partial class JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter : ITypedFormatter<SubGoal_CompleteInboxRequestsSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members forward to the private methods and do no work of their
		/// own.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CompleteInboxRequestsSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because the output of Serialise is a map.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x04009736 RID: 38710
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x04009737 RID: 38711
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A403 RID: 41987
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// A direct cast, so any other type throws InvalidCastException before writing begins.
			this.Serialise((SubGoal_CompleteInboxRequestsSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A404 RID: 41988
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// The as cast gives null for a mismatched object, and fields are assigned through this
			// reference, so a non-null instance is needed whenever a field key appears in the
			// data.
			SubGoal_CompleteInboxRequestsSaveData typedInstance = instance as SubGoal_CompleteInboxRequestsSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// Success and PartialData both pass the typed instance back; only Failure leaves the
			// caller's object unchanged.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A405 RID: 41989
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A406 RID: 41990
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A407 RID: 41991
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A408 RID: 41992
		private SubGoal_CompleteInboxRequestsSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A409 RID: 41993
		public void Serialise(SubGoal_CompleteInboxRequestsSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// The header promises seven pairs, so exactly seven must follow; changing the members
			// means changing this count, the lookup and the Deserialise switch together.
			writer.WriteMapHeader(7);
			writer.WriteString("SaveDataClassName");
			// The marker is an int from _versionInfo, not instance data, and Deserialise reads it
			// without keeping it.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("_requestFriendCount");
			// Each of the four counters is written as its own key, so a reader can pick any of
			// them out by name.
			serialiser.Serialise(instance._requestFriendCount, ref writer, null, 0);
			writer.WriteString("_requestForRoomCount");
			serialiser.Serialise(instance._requestForRoomCount, ref writer, null, 0);
			writer.WriteString("_requestForWardrobeCount");
			serialiser.Serialise(instance._requestForWardrobeCount, ref writer, null, 0);
			writer.WriteString("_requestForTrophyCount");
			serialiser.Serialise(instance._requestForTrophyCount, ref writer, null, 0);
		}

		// Token: 0x0600A40A RID: 41994
		public Result Deserialise(ref SubGoal_CompleteInboxRequestsSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// An empty map returns PartialData and changes nothing; beyond the zero test this
			// count is not used, and TryReadNextMapKey ends the loop.
			bool flag = reader.ReadMapHeader() == 0;
			Result result;
			if (flag)
			{
				result = Result.PartialData;
			}
			else
			{
				do
				{
					// Each pass takes one key and exactly one value, through a typed read or Skip,
					// so the reader lands on the next key.
					string text = reader.ReadString();
					int num;
					bool flag2 = !JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// The cases are the indices in memberDeserialiseLookup. With only
						// _requestForRoomCount and _requestForTrophyCount present, indices 4 and 6
						// are set and the other two counters keep the values they already had; a
						// repeated key keeps its later value.
						switch (num)
						{
						case 0:
							// The class-marker key carries an int constant, which is read and not
							// stored in any field.
							reader.ReadInt32();
							break;
						case 1:
							serialiser.Deserialise<GoalStatus>(out instance.GoalStatus, ref reader);
							break;
						case 2:
							serialiser.Deserialise<GoalType>(out instance.GoalType, ref reader);
							break;
						case 3:
							serialiser.Deserialise<int>(out instance._requestFriendCount, ref reader);
							break;
						case 4:
							serialiser.Deserialise<int>(out instance._requestForRoomCount, ref reader);
							break;
						case 5:
							serialiser.Deserialise<int>(out instance._requestForWardrobeCount, ref reader);
							break;
						case 6:
							serialiser.Deserialise<int>(out instance._requestForTrophyCount, ref reader);
							break;
						}
					}
					else
					{
						// An unknown key has its value skipped; keys _requestFriendCount, Extra,
						// GoalType fill index 3, skip one value, then fill index 2.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				// Success is returned when no further key is found.
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A40C RID: 41996
		static JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter()
		{
			// The static constructor runs once before first use; seven equals the number of
			// entries Serialise writes.
			bool flag = JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter.AotTypes.Count != 7;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter does not match. Expecting: 7 - have: " + JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// After the error, each registered type's full name is logged as a warning;
				// nothing is thrown and the lookup below is still built.
				Array.ForEach<Type>(JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Capacity seven fits the entries; each key must be the exact, case-sensitive string
			// Serialise writes, and each value is the switch case it selects.
			JALTETOR_SubGoal_CompleteInboxRequestsSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(7)
			{
				{
					"SaveDataClassName",
					0
				},
				{
					"GoalStatus",
					1
				},
				{
					"GoalType",
					2
				},
				{
					"_requestFriendCount",
					3
				},
				{
					"_requestForRoomCount",
					4
				},
				{
					"_requestForWardrobeCount",
					5
				},
				{
					"_requestForTrophyCount",
					6
				}
			};
		}
	}
}
