/*
 * Converts SubGoal_CompleteClassSaveData to and from a MessagePack map keyed by member name.
 * IObjectFormatter entry points forward to private wrappers that cast the object and call the
 * typed Serialise or Deserialise. Serialise writes five pairs in a fixed order, beginning with an
 * int marker from _versionInfo. Deserialise accepts keys in any order and resolves each through
 * memberDeserialiseLookup, built in the static constructor after the AotTypes count is compared
 * with five.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8D RID: 8077
	public partial class JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter : ITypedFormatter<SubGoal_CompleteClassSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members are pure forwards to the private methods below.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CompleteClassSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because Serialise produces a map, not an array.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x04009732 RID: 38706
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x04009733 RID: 38707
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A3EF RID: 41967
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Direct cast: any other type throws InvalidCastException before a byte is written.
			this.Serialise((SubGoal_CompleteClassSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A3F0 RID: 41968
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// The as cast yields null for a mismatched object, and fields are assigned through
			// this reference, so a non-null instance is needed when the data holds a field key.
			SubGoal_CompleteClassSaveData typedInstance = instance as SubGoal_CompleteClassSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// Success and PartialData both return the typed instance to the caller; Failure leaves
			// the caller's object alone.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A3F1 RID: 41969
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A3F2 RID: 41970
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A3F3 RID: 41971
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A3F4 RID: 41972
		private SubGoal_CompleteClassSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A3F5 RID: 41973
		public void Serialise(SubGoal_CompleteClassSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// The header says five, so exactly five pairs must follow; a member change means
			// updating this count, the lookup and the Deserialise switch together.
			writer.WriteMapHeader(5);
			writer.WriteString("SaveDataClassName");
			// The marker is an int from _versionInfo rather than instance data, and Deserialise
			// reads it without storing it.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("_curriculumToComplete");
			serialiser.Serialise(instance._curriculumToComplete, ref writer, null, 0);
			writer.WriteString("_class");
			// The _class value goes through the same four-argument call as the other members, with
			// a null string and a zero number.
			serialiser.Serialise(instance._class, ref writer, null, 0);
		}

		// Token: 0x0600A3F6 RID: 41974
		public Result Deserialise(ref SubGoal_CompleteClassSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// An empty map gives PartialData with no field touched; otherwise this count is not
			// used again, and TryReadNextMapKey ends the loop.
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
					// Each pass reads one key and exactly one value, through a typed read or Skip,
					// so the next pass starts on a key.
					string text = reader.ReadString();
					int num;
					bool flag2 = !JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// Case numbers follow the lookup's indices. Absent keys leave their fields
						// unchanged, and if a key repeats, the later value overwrites the earlier
						// one.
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
							serialiser.Deserialise<string>(out instance._curriculumToComplete, ref reader);
							break;
						case 4:
							serialiser.Deserialise<Class>(out instance._class, ref reader);
							break;
						}
					}
					else
					{
						// Unknown keys are skipped with their value; for keys _class, Extra,
						// _curriculumToComplete the passes fill index 4, skip one value, then fill
						// index 3.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				// Success is returned when TryReadNextMapKey reports no further key.
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A3F8 RID: 41976
		static JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter()
		{
			// The static constructor runs once before first use; five equals the number of entries
			// Serialise writes.
			bool flag = JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter.AotTypes.Count != 5;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter does not match. Expecting: 5 - have: " + JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// After the error, each registered type's full name is logged as a warning; no
				// exception is raised and the lookup is still built.
				Array.ForEach<Type>(JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Keys must match the strings Serialise writes exactly, case included, since the
			// default comparer is used; values are the switch cases.
			JALTETOR_SubGoal_CompleteClassSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(5)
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
					"_curriculumToComplete",
					3
				},
				{
					"_class",
					4
				}
			};
		}
	}
}
