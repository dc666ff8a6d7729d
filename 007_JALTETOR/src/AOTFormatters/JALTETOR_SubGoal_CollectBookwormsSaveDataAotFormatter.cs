/*
 * Converts SubGoal_CollectBookwormsSaveData to and from a MessagePack map whose keys are member
 * names. Calls through IObjectFormatter reach private wrappers, which cast the object and then
 * call the typed Serialise or Deserialise. Serialise writes seven pairs in a fixed order, starting
 * with an int marker from _versionInfo. Deserialise accepts keys in any order and uses
 * memberDeserialiseLookup, filled by the static constructor, to pick the field to set. That
 * constructor also compares the AotTypes count with seven and logs any difference.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Aot;
using MessagePack;
using JALTETOR;

namespace JALTETOR.AOTFormatters
{
	// Token: 0x02001F8A RID: 8074
	public partial class JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter : ITypedFormatter<SubGoal_CollectBookwormsSaveData>, ITypedFormatter, IObjectFormatter
	{
		/// <summary>
		/// These explicit interface members only forward; the untyped object is cast inside
		/// SerialiseObject and DeserialiseObject.
		/// </summary>
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SubGoal_CollectBookwormsSaveData);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		/// <summary>
		/// False because Serialise opens with a map header, not an array.
		/// </summary>
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		// Token: 0x0400972C RID: 38700
		private readonly AotVersionInfo _versionInfo;

		// Token: 0x0400972D RID: 38701
		private static readonly Dictionary<string, int> memberDeserialiseLookup;

		// Token: 0x0600A3D1 RID: 41937
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// This is a direct cast, so an instance of any other type throws InvalidCastException
			// before anything is written.
			this.Serialise((SubGoal_CollectBookwormsSaveData)instance, ref writer, serialiser);
		}

		// Token: 0x0600A3D2 RID: 41938
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// The as cast turns a mismatched object into null, and Deserialise assigns fields
			// through this reference, so it needs a non-null instance whenever the data holds a
			// field key.
			SubGoal_CollectBookwormsSaveData typedInstance = instance as SubGoal_CollectBookwormsSaveData;
			Result result = this.Deserialise(ref typedInstance, ref reader, serialiser);
			// Success and PartialData both hand the typed instance back to the caller; only
			// Failure leaves the caller's object as it was.
			bool flag = result != Result.Failure;
			if (flag)
			{
				instance = typedInstance;
			}
			return result;
		}

		// Token: 0x0600A3D3 RID: 41939
		private object CreateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.CreateInstance(storageType, serialiser, ref reader);
		}

		// Token: 0x0600A3D4 RID: 41940
		private bool CanSerialiseType(Type storageType)
		{
			return this.CanSerialise(storageType);
		}

		// Token: 0x0600A3D5 RID: 41941
		private bool CanDeserialiseType(Type type)
		{
			return this.CanDeserialise(type);
		}

		// Token: 0x0600A3D6 RID: 41942
		private SubGoal_CollectBookwormsSaveData DeserialiseValue(ref MessagePackReader reader)
		{
			return this.Deserialise(ref reader);
		}

		// Token: 0x0600A3D7 RID: 41943
		public void Serialise(SubGoal_CollectBookwormsSaveData instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// The header count must equal the seven key/value pairs written below, so adding or
			// removing a member means changing this number, the lookup table and the switch in
			// Deserialise together.
			writer.WriteMapHeader(7);
			writer.WriteString("SaveDataClassName");
			// The marker is an int from _versionInfo, not a member of the instance, and
			// Deserialise reads it and drops it.
			writer.WriteInt32(this._versionInfo.SaveDataClassNameConstant);
			writer.WriteString("GoalStatus");
			serialiser.Serialise(instance.GoalStatus, ref writer, null, 0);
			writer.WriteString("GoalType");
			serialiser.Serialise(instance.GoalType, ref writer, null, 0);
			writer.WriteString("_bookwormsCollectedLookup");
			// Unlike the other members, this dictionary call passes a string and a number through
			// to the serialiser unchanged.
			serialiser.Serialise(instance._bookwormsCollectedLookup, ref writer, "54R;sㇵ勲詗〛愋杛賗仔⢤敢⢤。", 38489);
			writer.WriteString("_gracefulDisposalBookwormCount");
			serialiser.Serialise(instance._gracefulDisposalBookwormCount, ref writer, null, 0);
			writer.WriteString("CampusEvent_OpenLocker");
			serialiser.Serialise(instance.CampusEvent_OpenLocker, ref writer, null, 0);
			writer.WriteString("CampusEvent_Gym");
			serialiser.Serialise(instance.CampusEvent_Gym, ref writer, null, 0);
		}

		// Token: 0x0600A3D8 RID: 41944
		public Result Deserialise(ref SubGoal_CollectBookwormsSaveData instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Only zero is tested here: an empty map returns PartialData with no field touched,
			// and how many entries are read afterwards is decided by TryReadNextMapKey, not by
			// this count.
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
					// Each pass consumes one key and exactly one value, through either a typed
					// read or Skip, so the reader is left on the next key.
					string text = reader.ReadString();
					int num;
					// Lookup uses the dictionary's default case-sensitive comparer, so a key that
					// differs only in case counts as unknown.
					bool flag2 = !JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter.memberDeserialiseLookup.TryGetValue(text, out num);
					if (!flag2)
					{
						// The case numbers are the indices stored in memberDeserialiseLookup. A
						// key absent from the data leaves its field at whatever value the instance
						// already had, and a repeated key is read again so the later value is
						// kept.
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
							serialiser.Deserialise<Dictionary<BookwormLocationKey, bool>>(out instance._bookwormsCollectedLookup, ref reader);
							break;
						case 4:
							serialiser.Deserialise<int>(out instance._gracefulDisposalBookwormCount, ref reader);
							break;
						case 5:
							serialiser.Deserialise<SaveDataRef<SubGoal_OpenLocker>>(out instance.CampusEvent_OpenLocker, ref reader);
							break;
						case 6:
							serialiser.Deserialise<SaveDataRef<SubGoal_EveryoneGetsAChance>>(out instance.CampusEvent_Gym, ref reader);
							break;
						}
					}
					else
					{
						// An unknown key has its value skipped, so a map with extra members still
						// loads; for keys GoalType, Extra, GoalStatus the passes fill index 2,
						// skip one value, then fill index 1.
						reader.Skip();
					}
				}
				while (reader.TryReadNextMapKey());
				// Success is returned once TryReadNextMapKey finds no further key.
				result = Result.Success;
			}
			return result;
		}

		// Token: 0x0600A3DA RID: 41946
		static JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter()
		{
			// The static constructor runs once before the class is first used; the expected seven
			// equals the number of map entries Serialise writes.
			bool flag = JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter.AotTypes.Count != 7;
			if (flag)
			{
				Logging.AotLogError("Number of types expected for aot format JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter does not match. Expecting: 7 - have: " + JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter.AotTypes.Count.ToCString<int>());
				// A mismatch does not stop setup: after the error, each registered type's full
				// name is logged as a warning and the lookup below is still built.
				Array.ForEach<Type>(JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter.AotTypes.ToArray(), delegate(Type type)
				{
					Logging.AotLogWarning("JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter Registered: " + type.FullName);
				});
			}
			// Capacity seven fits the seven entries. Each key must be the exact string Serialise
			// writes, and each value is the case it selects in Deserialise.
			JALTETOR_SubGoal_CollectBookwormsSaveDataAotFormatter.memberDeserialiseLookup = new Dictionary<string, int>(7)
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
					"_bookwormsCollectedLookup",
					3
				},
				{
					"_gracefulDisposalBookwormCount",
					4
				},
				{
					"CampusEvent_OpenLocker",
					5
				},
				{
					"CampusEvent_Gym",
					6
				}
			};
		}
	}
}
