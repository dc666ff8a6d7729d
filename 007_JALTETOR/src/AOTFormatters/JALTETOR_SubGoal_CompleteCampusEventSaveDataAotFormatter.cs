/*
 * Converts SubGoal_CompleteCampusEventSaveData to and from a MessagePack map keyed by member name.
 * IObjectFormatter calls go to private wrappers that cast the object and call the typed Serialise
 * or Deserialise. Serialise writes five pairs in a fixed order, led by an int marker taken from
 * _versionInfo. Deserialise takes keys in any order and chooses the target field through
 * memberDeserialiseLookup, which the static constructor builds after checking that AotTypes holds
 * five types.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8B RID: 8075
	public partial class JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter : ITypedFormatter<SubGoal_CompleteCampusEventSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members forward only; the real work is in the private methods
		/// and the typed Serialise and Deserialise.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CompleteCampusEventSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because Serialise writes a map, not an array.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x0400972E RID: 38702
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x0400972F RID: 38703
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A3DB RID: 41947
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// A direct cast: a wrong-typed instance throws InvalidCastException before any bytes
			// are written.
			this.Serialise((SubGoal_CompleteCampusEventSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A3DC RID: 41948
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// With as, a mismatched object becomes null, and fields are assigned through this
			// reference, so a non-null instance is needed whenever the data holds a field key.
			SubGoal_CompleteCampusEventSaveData typedInstance = instance as SubGoal_CompleteCampusEventSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// Success and PartialData both write the typed reference back; Failure keeps the
			// caller's object.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A3DD RID: 41949
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A3DE RID: 41950
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A3DF RID: 41951
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A3E0 RID: 41952
		private SubGoal_CompleteCampusEventSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A3E1 RID: 41953
		public void Serialise(SubGoal_CompleteCampusEventSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Five must match the pairs written below; a new member needs this count, the lookup
			// table and the Deserialise switch changed in step.
			writer.WriteMapHeader(5);
			writer.WriteString("SaveDataClassName");
			// The marker int comes from _versionInfo rather than from the instance, and
			// Deserialise discards it.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("CampusEventName");
			serialiser.Serialise(instance.CampusEventName, ref writer, null, 0);
			writer.WriteString("SubGoals");
			// The list of interface references goes through the generic overload with its type
			// spelled out, not the four-argument form used for the other members.
			serialiser.Serialise<List<ISaveDataRef<SubGoal>>>(instance.SubGoals, ref writer);
		}

		// Token: 0x0600A3E2 RID: 41954
		public Result Deserialise(ref SubGoal_CompleteCampusEventSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Only an empty map is caught here, returning PartialData with no field changed; the
			// number of entries actually read is set by TryReadNextMapKey.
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
					// which keeps the reader on the next key.
					string text = reader.ReadString();
					int num;
					bool flag2 = !JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// Case numbers are the lookup's indices. A key missing from the data
						// leaves its field unchanged, and a repeated key is read again so the
						// later value wins.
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
							serialiser.Deserialise<string>(out instance.CampusEventName, ref reader);
							break;
						case 4:
							serialiser.Deserialise<List<ISaveDataRef<SubGoal>>>(out instance.SubGoals, ref reader);
							break;
						}
					}
					else
					{
						// Unknown keys lose only their value, so a map with extra members still
						// loads; for keys CampusEventName, Extra, SubGoals the passes fill index
						// 3, skip one value, then fill index 4.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A3E4 RID: 41956
		static JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter()
		{
			// The static constructor runs once before first use; five equals the number of map
			// entries Serialise writes.
			bool flag = JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter.AotTypes.Count != 5;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter does not match. Expecting: 5 - have: " + JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// After the error, each registered type's full name is logged as a warning;
				// nothing is thrown and the lookup is still built.
				Array.ForEach<Type>(JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Keys must be the exact, case-sensitive strings Serialise writes, because the default
			// comparer is used; capacity five fits the five entries.
			JALTETOR_SubGoal_CompleteCampusEventSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(5)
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
					"CampusEventName",
					3
				},
				{
					"SubGoals",
					4
				}
			};
		}
	}
}
