/*
 * Converts the save-data types below, and three CharacterAppearance enum-like types, to and from
 * MessagePack for the CalviZa serialiser, with one formatter class per type. Each formatter for a
 * type with members writes a two-element array holding two version integers, then a member count,
 * then that many name-and-value pairs. Its Deserialise reads the same header, discards the version
 * numbers and finds each name in a static lookup table, so members may arrive in any order and
 * unknown names are skipped. Members typed as object are written as nil or as a one-entry map
 * carrying a runtime type header, which Deserialise uses to pick a formatter for the concrete
 * type. The methods whose names begin with __n each cast, box or stage a value and hand it to the
 * public Serialise or Deserialise.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Linq;
using CalviZa;
using MessagePack;

namespace JALTETOR.AOTFormatters
{
	/// <summary>
	/// Formats CharacterActionSaveData as three named members: Offset and
	/// UseCameraRelativeDirection through PrimitiveFormatter, and Rotation through the Vector3
	/// formatter's shared Instance.
	/// </summary>
	public class JALTETOR_CharacterActionSaveDataAotFormatter : CalviZa.ITypedFormatter<global::CharacterActionSaveData>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		private readonly global::CalviZa.Aot.AotVersionInfo _versionInfo;
	
		#region ITypedFormatter implementation
		/// <summary>
		/// Casts the untyped instance to CharacterActionSaveData and passes it to Serialise;
		/// storageType is not consulted, and an instance of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterActionSaveData)instance, ref writer, serialiser);
		}

		/// <summary>
		/// Reads into a typed local first, because a ref object cannot be passed where a ref
		/// CharacterActionSaveData is expected, then boxes it into instance. instance is assigned
		/// even when the Result reports failure, and then holds whatever members were read before
		/// the failing one.
		/// </summary>
		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterActionSaveData intermediateInstance = default(global::CharacterActionSaveData);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		/// <summary>
		/// Same staging as the ref overload, but the Result from Deserialise is not returned, so
		/// the caller sees only the instance, which is default or partly filled if reading stopped
		/// early.
		/// </summary>
		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterActionSaveData instance = default(global::CharacterActionSaveData);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		/// <summary>
		/// Answers from storageType alone through the IsValueType call; the type this formatter
		/// handles plays no part.
		/// </summary>
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		/// <summary>
		/// Answers from the given type alone through IsGenericInstance.
		/// </summary>
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		/// <summary>
		/// Reads with CalviZa.Util.DefaultSerialiser instead of a caller-supplied serialiser, and
		/// drops the Result in the same way as the boxed overload.
		/// </summary>
		global::CharacterActionSaveData __n4508794f50ab4aa4e840ea20(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterActionSaveData result = default(global::CharacterActionSaveData);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Layout written, in order: array header 2, the integers 1 and 0, an array header holding
		/// the member count, then each member's name string followed by its value. The count is the
		/// number of members, not the number of MessagePack items after it, and Deserialise relies
		/// on this by reading one name and one value per counted entry.
		/// </summary>
		public void Serialise(global::CharacterActionSaveData instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			// we write out a header for this type (version info and member count) here.
			// that way, if the type's layout changes in the future, the deserialisation
			// step can make appropriate adjustments for older saved data
	
			// write 2-element array
			writer.WriteArrayHeader(2);
			
			// write version info
			writer.WriteInt32(1);
			writer.WriteInt32(0);

	
			// Write out the number of primary members.
			writer.WriteArrayHeader(3);
			
			// Each member name written here must match a key in memberDeserialiseLookup exactly;
			// if only one side is renamed, Deserialise skips that member and leaves it at its
			// default.
			writer.WriteString("Offset");
			global::CalviZa.PrimitiveFormatter.Instance.Serialise(instance.Offset, ref writer, serialiser);
			writer.WriteString("Rotation");
			global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_Vector3AotFormatter.Instance.Serialise(instance.Rotation, ref writer, serialiser);
			writer.WriteString("UseCameraRelativeDirection");
			global::CalviZa.PrimitiveFormatter.Instance.Serialise(instance.UseCameraRelativeDirection, ref writer, serialiser);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Maps each member name written by Serialise to a case number in Deserialise's switch. It
		/// is static and shared by every instance of this formatter, and the code here only reads
		/// it through TryGetValue after construction.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>
		{
			{ "Offset", 0},
			{ "Rotation", 1},
			{ "UseCameraRelativeDirection", 2},
		};
		
		/// <summary>
		/// A nil in place of the whole value returns Success with instance left at default.
		/// Otherwise the version header is read but not checked, and each counted entry supplies a
		/// name and a value. Members missing from the data keep their defaults, a repeated name
		/// overwrites the earlier value, and the first member formatter that fails ends the read
		/// with its Result. If the data does not begin with an array header and two integers, the
		/// MessagePack reader throws instead of returning a Result.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterActionSaveData instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = default(global::CharacterActionSaveData);

			if (reader.TryReadNil())
			{
				return global::CalviZa.Result.Success;
			}
			
			// read version info
			reader.ReadArrayHeader();
			reader.ReadInt32();
			reader.ReadInt32();

			// readSize counts name-value pairs. Example: data from Serialise above gives 3, so the
			// loop runs three times and consumes six items: Offset and its value, Rotation and its
			// value, UseCameraRelativeDirection and its value.
			int readSize = reader.ReadArrayHeader();
			
			for (var i = 0; i < readSize; ++i)
			{
				// MessagePack's ReadString returns null for a nil token, and
				// Dictionary.TryGetValue throws ArgumentNullException on a null key, so a nil in a
				// key position ends the read with an exception.
				var key = reader.ReadString();
				
				int keyLookup;
				if (memberDeserialiseLookup.TryGetValue(key, out keyLookup))
				{
					switch (keyLookup)
					{
						case 0:
					
					{
						// Deserialising System.Nullable`1<System.Boolean> from member Offset
						{
							global::System.Nullable<System.Boolean> offsetValue;
							var offsetResult = global::CalviZa.PrimitiveFormatter.Instance.Deserialise(out offsetValue, ref reader, serialiser);
							// A failing member returns at once; the partly filled instance stays
							// with the caller and the remaining entries are left unread in the
							// reader.
							if (offsetResult.FormatSuccessful() == false) { return offsetResult; }
							instance.Offset = offsetValue;
						}
						}
					
					break;
							case 1:
					
					{
						// Deserialising UnityEngine.Vector3 from member Rotation
						{
							global::UnityEngine.Vector3 rotationValue;
							// Rotation is read through the same Vector3 formatter Instance that
							// Serialise used, so both sides agree on its encoding.
							var rotationResult = global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_Vector3AotFormatter.Instance.Deserialise(out rotationValue, ref reader, serialiser);
							if (rotationResult.FormatSuccessful() == false) { return rotationResult; }
							instance.Rotation = rotationValue;
						}
						}
					
					break;
							case 2:
					
					{
						// Deserialising System.Boolean from member UseCameraRelativeDirection
						{
							System.Boolean useCameraRelativeDirectionValue;
							var useCameraRelativeDirectionResult = global::CalviZa.PrimitiveFormatter.Instance.Deserialise(out useCameraRelativeDirectionValue, ref reader, serialiser);
							if (useCameraRelativeDirectionResult.FormatSuccessful() == false) { return useCameraRelativeDirectionResult; }
							instance.UseCameraRelativeDirection = useCameraRelativeDirectionValue;
						}
						}
					
					break;
					}
				}
				else
				{
					// No known key - we must skip ahead to the next relevant element
					reader.Skip();
				}
			}
		
			// result is still Success here, because every failure path has already returned.
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAnimationEvents.SaveData. Parent and each element of ActionDatas are
	/// object-typed, so they carry a runtime type header that lets Deserialise rebuild their
	/// concrete types; AppearanceChanged is a plain boolean.
	/// </summary>
	public class JALTETOR_CharacterAnimationEvents_SaveDataAotFormatter : CalviZa.ITypedFormatter<global::CharacterAnimationEvents.SaveData>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		private readonly global::CalviZa.Aot.AotVersionInfo _versionInfo;
	
		#region ITypedFormatter implementation
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAnimationEvents.SaveData)instance, ref writer, serialiser);
		}

		/// <summary>
		/// Same staging through a typed local as the other formatters; the boxed instance is
		/// assigned even on failure.
		/// </summary>
		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAnimationEvents.SaveData intermediateInstance = default(global::CharacterAnimationEvents.SaveData);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		/// <summary>
		/// The Result is not passed back, so a failed read gives a default or partly filled
		/// instance.
		/// </summary>
		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAnimationEvents.SaveData instance = default(global::CharacterAnimationEvents.SaveData);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		/// <summary>
		/// Uses CalviZa.Util.DefaultSerialiser, whose formatter lookups also decide how the
		/// object-typed members are read.
		/// </summary>
		global::CharacterAnimationEvents.SaveData __nf3de8b14ea8bac5e3ad512f0(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAnimationEvents.SaveData result = default(global::CharacterAnimationEvents.SaveData);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Same header and name-value layout as the other member formatters; the object-typed
		/// members add their own nil-or-map framing inside the value slot.
		/// </summary>
		public void Serialise(global::CharacterAnimationEvents.SaveData instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			// we write out a header for this type (version info and member count) here.
			// that way, if the type's layout changes in the future, the deserialisation
			// step can make appropriate adjustments for older saved data
	
			// write 2-element array
			writer.WriteArrayHeader(2);
			
			// write version info
			writer.WriteInt32(1);
			writer.WriteInt32(0);

	
			// Write out the number of primary members.
			writer.WriteArrayHeader(3);
			
			// Parent's value slot holds either one nil or a map header, the "$t" key, the type
			// header for Parent's runtime type, and then the object itself.
			writer.WriteString("Parent");
			{
				// Write a null/not-null header, as the type can represent null values but does not have its own forced
				// null handling. This is for safety; cost isn't a concern as virtually all serialised types are not primitives.
				if (instance.Parent == null)
				{
					writer.WriteNil();
				}
				else
				{
					// The map header counts one entry, the "$t" key with its type header; the
					// object written by serialiser.Serialise comes after that entry.
					writer.WriteMapHeader(1);
					{
						writer.WriteString("$t");
						serialiser.WriteTypeHeader(instance.Parent.GetType(), ref writer);
					}
					
					// serialiser.Serialise chooses the formatter from the object's own type, which
					// is the same type recorded in the header just written.
					serialiser.Serialise(instance.Parent, ref writer);
				}
			}
			writer.WriteString("ActionDatas");
			// ActionDatas must be non-null, because its Count is read directly. Example: a list
			// holding [null, x] writes array header 2, then nil, then map header 1, "$t", the type
			// header for x's runtime type, and x.
			writer.WriteArrayHeader(instance.ActionDatas.Count);
			foreach (var actionData in instance.ActionDatas)
			{
				{
					// Write a null/not-null header, as the type can represent null values but does not have its own forced
					// null handling. This is for safety; cost isn't a concern as virtually all serialised types are not primitives.
					if (actionData == null)
					{
						writer.WriteNil();
					}
					else
					{
						writer.WriteMapHeader(1);
						{
							writer.WriteString("$t");
							serialiser.WriteTypeHeader(actionData.GetType(), ref writer);
						}
						
						serialiser.Serialise(actionData, ref writer);
					}
				}
			}
			writer.WriteString("AppearanceChanged");
			global::CalviZa.PrimitiveFormatter.Instance.Serialise(instance.AppearanceChanged, ref writer, serialiser);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Case numbers 0 to 2 match the write order, but on read the order in the data does not
		/// matter.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>
		{
			{ "Parent", 0},
			{ "ActionDatas", 1},
			{ "AppearanceChanged", 2},
		};
		
		/// <summary>
		/// Follows the same loop as the other member formatters; the object-typed cases add a nil
		/// check, a type-header read and a formatter lookup before the value itself is read.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAnimationEvents.SaveData instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = default(global::CharacterAnimationEvents.SaveData);

			if (reader.TryReadNil())
			{
				return global::CalviZa.Result.Success;
			}
			
			// formatOffset is passed unchanged to every ReadTypeHeader call in this method.
			int formatOffset = 2;

			// read version info
			reader.ReadArrayHeader();
			reader.ReadInt32();
			reader.ReadInt32();

			int readSize = reader.ReadArrayHeader();
			
			for (var i = 0; i < readSize; ++i)
			{
				var key = reader.ReadString();
				
				int keyLookup;
				if (memberDeserialiseLookup.TryGetValue(key, out keyLookup))
				{
					switch (keyLookup)
					{
						case 0:
					
					{
						// Deserialising System.Object from member Parent
						{
							global::System.Object parentValue;
							
							// Handle nils; we're always supposed to write nil headers for classes in bensersialiser.
							if (reader.TryReadNil())
								parentValue = null;
							else
							{										
								// We need to reconstitute possibly-unknown types which extend the known base type; read type header.
								var parentTypeReadResult = serialiser.ReadTypeHeader(formatOffset, ref reader);
								// A failed type-header read ends the whole Deserialise with that
								// Result, leaving Parent and any later members unset.
								if (parentTypeReadResult.result.FormatSuccessful() == false) { return parentTypeReadResult.result; }
								// TryGetFormatter is called with fallThrough set to true; if no
								// formatter is found the read stops with HasNoRelevantFormatters
								// and the object's data stays unread in the reader.
								if (!serialiser.TryGetFormatter(parentTypeReadResult.typeHeader, /* fallThrough: */ true, out var parentFormatter))
								{
									return global::CalviZa.Result.HasNoRelevantFormatters;
								}
									
								// use dynamic formatter
								var parentResult = ((global::CalviZa.IObjectFormatter)parentFormatter).DeserialiseObject(out var parentObject, typeof(global::System.Object), ref reader, serialiser);
								if (parentResult.FormatSuccessful() == false) { return parentResult; }
								parentValue = (System.Object)parentObject;
							}
							instance.Parent = parentValue;
						}
						}
					
					break;
							case 1:
					
					{
						// Deserialising System.Collections.Generic.List`1<System.Object> from member ActionDatas
						{
							System.Collections.Generic.List<System.Object> actionDatasValue;
							{
								// The element count comes from the array header written in
								// Serialise; a count of 0 yields an empty list, not null.
								int actionDatasReadSize = reader.ReadArrayHeader();
									
								// A fresh list replaces ActionDatas as a whole rather than being
								// merged into an existing one.
								actionDatasValue = new global::System.Collections.Generic.List<System.Object>();
								// Each element goes through the same nil, type-header and
								// formatter steps as Parent. A failure on any element returns
								// before ActionDatas is assigned, so the elements read so far are
								// dropped.
								for (int actionIndex = 0; actionIndex < actionDatasReadSize; ++actionIndex)
								{
									global::System.Object actionDataValue;
									{
										// Handle nils; we're always supposed to write nil headers for classes in bensersialiser.
										if (reader.TryReadNil())
											actionDataValue = null;
										else
										{										
											// We need to reconstitute possibly-unknown types which extend the known base type; read type header.
											var actionDataTypeReadResult = serialiser.ReadTypeHeader(formatOffset, ref reader);
											if (actionDataTypeReadResult.result.FormatSuccessful() == false) { return actionDataTypeReadResult.result; }
											if (!serialiser.TryGetFormatter(actionDataTypeReadResult.typeHeader, /* fallThrough: */ true, out var actionDataFormatter))
											{
												return global::CalviZa.Result.HasNoRelevantFormatters;
											}
												
											// use dynamic formatter
											var actionDataResult = ((global::CalviZa.IObjectFormatter)actionDataFormatter).DeserialiseObject(out var actionDataObject, typeof(global::System.Object), ref reader, serialiser);
											if (actionDataResult.FormatSuccessful() == false) { return actionDataResult; }
											actionDataValue = (System.Object)actionDataObject;
										}
									}
									// Nil elements are added as null, so the list keeps its
									// original length and order.
									actionDatasValue.Add(actionDataValue);
								}
							}
							// Assigned only after every element has been read, so ActionDatas is
							// set only when the whole list was read.
							instance.ActionDatas = actionDatasValue;
						}
						}
					
					break;
							case 2:
					
					{
						// Deserialising System.Boolean from member AppearanceChanged
						{
							System.Boolean appearanceChangedValue;
							// AppearanceChanged goes through PrimitiveFormatter in both
							// directions.
							var appearanceChangedResult = global::CalviZa.PrimitiveFormatter.Instance.Deserialise(out appearanceChangedValue, ref reader, serialiser);
							if (appearanceChangedResult.FormatSuccessful() == false) { return appearanceChangedResult; }
							instance.AppearanceChanged = appearanceChangedValue;
						}
						}
					
					break;
					}
				}
				else
				{
					// No known key - we must skip ahead to the next relevant element
					reader.Skip();
				}
			}
		
			// Reached only when every counted entry was read or skipped without a failure.
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAppearanceSaveData as nine named members, each written and read through the
	/// shared Instance of a CharacterAppearance formatter; this type has no object-typed members
	/// and so no type headers.
	/// </summary>
	public class JALTETOR_CharacterAppearanceSaveDataAotFormatter : CalviZa.ITypedFormatter<global::CharacterAppearanceSaveData>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		private readonly global::CalviZa.Aot.AotVersionInfo _versionInfo;
	
		#region ITypedFormatter implementation
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAppearanceSaveData)instance, ref writer, serialiser);
		}

		/// <summary>
		/// Same staging through a typed local; the boxed instance is assigned even when the Result
		/// reports failure.
		/// </summary>
		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAppearanceSaveData intermediateInstance = default(global::CharacterAppearanceSaveData);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearanceSaveData instance = default(global::CharacterAppearanceSaveData);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		/// <summary>
		/// Uses CalviZa.Util.DefaultSerialiser and drops the Result, like the matching methods of
		/// the other formatters.
		/// </summary>
		global::CharacterAppearanceSaveData __n6435406959875e9c6219a762(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearanceSaveData result = default(global::CharacterAppearanceSaveData);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Same header and name-value layout as the other member formatters, with nine entries.
		/// </summary>
		public void Serialise(global::CharacterAppearanceSaveData instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			// we write out a header for this type (version info and member count) here.
			// that way, if the type's layout changes in the future, the deserialisation
			// step can make appropriate adjustments for older saved data
	
			// write 2-element array
			writer.WriteArrayHeader(2);
			
			// write version info
			writer.WriteInt32(1);
			writer.WriteInt32(0);

	
			// Write out the number of primary members.
			writer.WriteArrayHeader(9);
			
			writer.WriteString("Gender");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_GenderAotFormatter.Instance.Serialise(instance.Gender, ref writer, serialiser);
			writer.WriteString("Skin");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_SkinAotFormatter.Instance.Serialise(instance.Skin, ref writer, serialiser);
			writer.WriteString("SkinPattern");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_SkinPatternAotFormatter.Instance.Serialise(instance.SkinPattern, ref writer, serialiser);
			writer.WriteString("Eyes");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_EyesAotFormatter.Instance.Serialise(instance.Eyes, ref writer, serialiser);
			writer.WriteString("Beard");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Serialise(instance.Beard, ref writer, serialiser);
			// Eyelashes, Eyebrows, HandRight and HandLeft are written with the Beard formatter,
			// and Deserialise reads them back with that same formatter, so the two sides stay in
			// step.
			writer.WriteString("Eyelashes");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Serialise(instance.Eyelashes, ref writer, serialiser);
			writer.WriteString("Eyebrows");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Serialise(instance.Eyebrows, ref writer, serialiser);
			writer.WriteString("HandRight");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Serialise(instance.HandRight, ref writer, serialiser);
			writer.WriteString("HandLeft");
			global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Serialise(instance.HandLeft, ref writer, serialiser);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Case numbers 0 to 8 follow the write order; on read, each name selects its case wherever
		/// it appears in the data.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>
		{
			{ "Gender", 0},
			{ "Skin", 1},
			{ "SkinPattern", 2},
			{ "Eyes", 3},
			{ "Beard", 4},
			{ "Eyelashes", 5},
			{ "Eyebrows", 6},
			{ "HandRight", 7},
			{ "HandLeft", 8},
		};
		
		/// <summary>
		/// Same flow as the other member formatters: nil gives Success and a default instance, the
		/// version header is read and discarded, and each counted entry is read by name.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAppearanceSaveData instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = default(global::CharacterAppearanceSaveData);

			if (reader.TryReadNil())
			{
				return global::CalviZa.Result.Success;
			}
			
			// read version info
			reader.ReadArrayHeader();
			reader.ReadInt32();
			reader.ReadInt32();

			int readSize = reader.ReadArrayHeader();
			
			for (var i = 0; i < readSize; ++i)
			{
				var key = reader.ReadString();
				
				int keyLookup;
				if (memberDeserialiseLookup.TryGetValue(key, out keyLookup))
				{
					switch (keyLookup)
					{
						case 0:
					
					{
						// Deserialising CharacterAppearance/Gender from member Gender
						{
							global::CharacterAppearance.Gender genderValue;
							// Each case reads through the formatter that Serialise used for the
							// same name, so a formatter change must be made in both places.
							var genderResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_GenderAotFormatter.Instance.Deserialise(out genderValue, ref reader, serialiser);
							if (genderResult.FormatSuccessful() == false) { return genderResult; }
							instance.Gender = genderValue;
						}
						}
					
					break;
							case 1:
					
					{
						// Deserialising CharacterAppearance/Skin from member Skin
						{
							global::CharacterAppearance.Skin skinValue;
							var skinResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_SkinAotFormatter.Instance.Deserialise(out skinValue, ref reader, serialiser);
							if (skinResult.FormatSuccessful() == false) { return skinResult; }
							instance.Skin = skinValue;
						}
						}
					
					break;
							case 2:
					
					{
						// Deserialising CharacterAppearance/SkinPattern from member SkinPattern
						{
							global::CharacterAppearance.SkinPattern skinPatternValue;
							var skinPatternResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_SkinPatternAotFormatter.Instance.Deserialise(out skinPatternValue, ref reader, serialiser);
							if (skinPatternResult.FormatSuccessful() == false) { return skinPatternResult; }
							instance.SkinPattern = skinPatternValue;
						}
						}
					
					break;
							case 3:
					
					{
						// Deserialising CharacterAppearance/Eyes from member Eyes
						{
							global::CharacterAppearance.Eyes eyesValue;
							var eyesResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_EyesAotFormatter.Instance.Deserialise(out eyesValue, ref reader, serialiser);
							if (eyesResult.FormatSuccessful() == false) { return eyesResult; }
							instance.Eyes = eyesValue;
						}
						}
					
					break;
							case 4:
					
					{
						// Deserialising CharacterAppearance/Beard from member Beard
						{
							global::CharacterAppearance.Beard beardValue;
							// From here on, cases 4 to 8 all go through the Beard formatter,
							// matching the writes in Serialise.
							var beardResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Deserialise(out beardValue, ref reader, serialiser);
							if (beardResult.FormatSuccessful() == false) { return beardResult; }
							instance.Beard = beardValue;
						}
						}
					
					break;
							case 5:
					
					{
						// Deserialising CharacterAppearance/Beard from member Eyelashes
						{
							global::CharacterAppearance.Beard eyelashesValue;
							var eyelashesResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Deserialise(out eyelashesValue, ref reader, serialiser);
							if (eyelashesResult.FormatSuccessful() == false) { return eyelashesResult; }
							instance.Eyelashes = eyelashesValue;
						}
						}
					
					break;
							case 6:
					
					{
						// Deserialising CharacterAppearance/Beard from member Eyebrows
						{
							global::CharacterAppearance.Beard eyebrowsValue;
							var eyebrowsResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Deserialise(out eyebrowsValue, ref reader, serialiser);
							if (eyebrowsResult.FormatSuccessful() == false) { return eyebrowsResult; }
							instance.Eyebrows = eyebrowsValue;
						}
						}
					
					break;
							case 7:
					
					{
						// Deserialising CharacterAppearance/Beard from member HandRight
						{
							global::CharacterAppearance.Beard handRightValue;
							var handRightResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Deserialise(out handRightValue, ref reader, serialiser);
							if (handRightResult.FormatSuccessful() == false) { return handRightResult; }
							instance.HandRight = handRightValue;
						}
						}
					
					break;
							case 8:
					
					{
						// Deserialising CharacterAppearance/Beard from member HandLeft
						{
							global::CharacterAppearance.Beard handLeftValue;
							var handLeftResult = global::JALTETOR.AOTFormatters.JALTETOR_CharacterAppearance_BeardAotFormatter.Instance.Deserialise(out handLeftValue, ref reader, serialiser);
							if (handLeftResult.FormatSuccessful() == false) { return handLeftResult; }
							instance.HandLeft = handLeftValue;
						}
						}
					
					break;
					}
				}
				else
				{
					// No known key - we must skip ahead to the next relevant element
					reader.Skip();
				}
			}
		
			// result is still Success here, because every failure path has already returned.
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAppearance.EyeColor as its value cast to int, written as one MessagePack
	/// integer with no array header, version pair or nil handling.
	/// </summary>
	public class JALTETOR_CharacterAppearance_EyeColorEnumAotFormatter : CalviZa.ITypedFormatter<global::CharacterAppearance.EyeColor>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		#region ITypedFormatter implementation
		/// <summary>
		/// Casts the untyped instance to EyeColor; an instance of another type makes the cast throw
		/// InvalidCastException.
		/// </summary>
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAppearance.EyeColor)instance, ref writer, serialiser);
		}

		/// <summary>
		/// Stages through a typed local so the value can be read through the ref parameter and then
		/// boxed.
		/// </summary>
		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAppearance.EyeColor intermediateInstance = default(global::CharacterAppearance.EyeColor);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.EyeColor instance = default(global::CharacterAppearance.EyeColor);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		global::CharacterAppearance.EyeColor __nb90d0fd87acac609303bf6c5(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.EyeColor result = default(global::CharacterAppearance.EyeColor);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Example: an EyeColor whose numeric value is 3 is written as the MessagePack integer 3.
		/// </summary>
		public void Serialise(global::CharacterAppearance.EyeColor instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			writer.WriteInt32((int)instance);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Any integer is cast back without a range check, so a stored 7 becomes (EyeColor)7
		/// whether or not such a named value exists. A nil or non-integer token makes ReadInt32
		/// throw. Result is Success whenever the method returns.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAppearance.EyeColor instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = (global::CharacterAppearance.EyeColor)reader.ReadInt32();
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAppearance.HairColor as a single int, with no header or nil handling, in
	/// the same way as the EyeColor formatter.
	/// </summary>
	public class JALTETOR_CharacterAppearance_HairColorEnumAotFormatter : CalviZa.ITypedFormatter<global::CharacterAppearance.HairColor>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		#region ITypedFormatter implementation
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAppearance.HairColor)instance, ref writer, serialiser);
		}

		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAppearance.HairColor intermediateInstance = default(global::CharacterAppearance.HairColor);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.HairColor instance = default(global::CharacterAppearance.HairColor);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		/// <summary>
		/// Reads with CalviZa.Util.DefaultSerialiser, which Deserialise below does not consult.
		/// </summary>
		global::CharacterAppearance.HairColor __n5524c03da3963890d939a240(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.HairColor result = default(global::CharacterAppearance.HairColor);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// The value is written as its int cast alone, so the stored number is the only thing that
		/// identifies the value.
		/// </summary>
		public void Serialise(global::CharacterAppearance.HairColor instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			writer.WriteInt32((int)instance);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Casts whatever integer is read back to HairColor without a range check; a non-integer
		/// token makes ReadInt32 throw.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAppearance.HairColor instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = (global::CharacterAppearance.HairColor)reader.ReadInt32();
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAppearance.SkinTone as a single int, with no header or nil handling, in the
	/// same way as the EyeColor formatter.
	/// </summary>
	public class JALTETOR_CharacterAppearance_SkinToneEnumAotFormatter : CalviZa.ITypedFormatter<global::CharacterAppearance.SkinTone>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		#region ITypedFormatter implementation
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAppearance.SkinTone)instance, ref writer, serialiser);
		}

		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAppearance.SkinTone intermediateInstance = default(global::CharacterAppearance.SkinTone);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.SkinTone instance = default(global::CharacterAppearance.SkinTone);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		global::CharacterAppearance.SkinTone __n4166531fdf25c77bac003e37(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAppearance.SkinTone result = default(global::CharacterAppearance.SkinTone);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Example: a SkinTone whose numeric value is 2 is written as the MessagePack integer 2.
		/// </summary>
		public void Serialise(global::CharacterAppearance.SkinTone instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			writer.WriteInt32((int)instance);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Casts the integer back without a range check; a nil or non-integer token makes ReadInt32
		/// throw, so Success is the only Result this method returns.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAppearance.SkinTone instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = (global::CharacterAppearance.SkinTone)reader.ReadInt32();
			return result;
		}
		#endregion
		#endregion
	}
	/// <summary>
	/// Formats CharacterAttachmentsSaveData: Path and Name through PrimitiveFormatter, Parent as an
	/// object with a runtime type header, Offset through the Vector3 formatter and Rotation through
	/// the Quaternion formatter.
	/// </summary>
	public class JALTETOR_CharacterAttachmentsSaveDataAotFormatter : CalviZa.ITypedFormatter<global::CharacterAttachmentsSaveData>, CalviZa.ITypedFormatter, CalviZa.IObjectFormatter
	{
		private readonly global::CalviZa.Aot.AotVersionInfo _versionInfo;
	
		#region ITypedFormatter implementation
		void __n2c22073dbcc61596ca19b5f8(object instance, global::System.Type storageType, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			Serialise((global::CharacterAttachmentsSaveData)instance, ref writer, serialiser);
		}

		/// <summary>
		/// Same staging through a typed local; the boxed instance is assigned even when the Result
		/// reports failure.
		/// </summary>
		global::CalviZa.Result __n4f8f589a6b3a2285e615a305(ref object instance, global::System.Type storageType, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			global::CharacterAttachmentsSaveData intermediateInstance = default(global::CharacterAttachmentsSaveData);
			var result = Deserialise(ref intermediateInstance, ref reader, serialiser);
			instance = intermediateInstance;
			return result;
		}

		object __n1393bbb5fbd9fda8c2cdd991(global::System.Type storageType, global::CalviZa.Serialiser serialiser, ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAttachmentsSaveData instance = default(global::CharacterAttachmentsSaveData);
			Deserialise(ref instance, ref reader, serialiser);
			return instance;
		}
		
		bool __n427206ea4a8d6a1ea276332b(global::System.Type storageType)
		{
			return storageType.IsValueType();
		}
		
		bool __n2556b126b398fd417ef383b2(global::System.Type type)
		{
			return type.IsGenericInstance();
		}
		#endregion
		#region IFormatter<Value> implementation
		/// <summary>
		/// Uses CalviZa.Util.DefaultSerialiser, whose formatter lookups also decide how Parent is
		/// rebuilt.
		/// </summary>
		global::CharacterAttachmentsSaveData __nb561b2bf40947937eb43ad90(ref global::MessagePack.MessagePackReader reader)
		{
			global::CharacterAttachmentsSaveData result = default(global::CharacterAttachmentsSaveData);
			Deserialise(ref result, ref reader, global::CalviZa.Util.DefaultSerialiser);
			return result;
		}
		#endregion
		#region ITypedFormatter<Value> implementation
		#region Serialisation
		/// <summary>
		/// Same header and name-value layout as the other member formatters, with five entries.
		/// </summary>
		public void Serialise(global::CharacterAttachmentsSaveData instance, ref global::MessagePack.MessagePackWriter writer, global::CalviZa.Serialiser serialiser)
		{
			// we write out a header for this type (version info and member count) here.
			// that way, if the type's layout changes in the future, the deserialisation
			// step can make appropriate adjustments for older saved data
	
			// write 2-element array
			writer.WriteArrayHeader(2);
			
			// write version info
			writer.WriteInt32(1);
			writer.WriteInt32(0);

	
			// Write out the number of primary members.
			writer.WriteArrayHeader(5);
			
			writer.WriteString("Path");
			global::CalviZa.PrimitiveFormatter.Instance.Serialise(instance.Path, ref writer, serialiser);
			writer.WriteString("Name");
			global::CalviZa.PrimitiveFormatter.Instance.Serialise(instance.Name, ref writer, serialiser);
			writer.WriteString("Parent");
			{
				// Write a null/not-null header, as the type can represent null values but does not have its own forced
				// null handling. This is for safety; cost isn't a concern as virtually all serialised types are not primitives.
				if (instance.Parent == null)
				{
					writer.WriteNil();
				}
				else
				{
					writer.WriteMapHeader(1);
					{
						writer.WriteString("$t");
						// The recorded type is Parent's runtime type, not its declared type, so
						// Deserialise can find a formatter for a more specific class.
						serialiser.WriteTypeHeader(instance.Parent.GetType(), ref writer);
					}
					
					serialiser.Serialise(instance.Parent, ref writer);
				}
			}
			writer.WriteString("Offset");
			global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_Vector3AotFormatter.Instance.Serialise(instance.Offset, ref writer, serialiser);
			writer.WriteString("Rotation");
			global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_QuaternionAotFormatter.Instance.Serialise(instance.Rotation, ref writer, serialiser);
		}
		#endregion
		#region Deserialisation
		/// <summary>
		/// Case numbers 0 to 4 follow the write order; a name written by another layout and missing
		/// from this table has its value skipped.
		/// </summary>
		private static readonly System.Collections.Generic.Dictionary<string, int> memberDeserialiseLookup = new System.Collections.Generic.Dictionary<string, int>
		{
			{ "Path", 0},
			{ "Name", 1},
			{ "Parent", 2},
			{ "Offset", 3},
			{ "Rotation", 4},
		};
		
		/// <summary>
		/// Same flow as the other member formatters, plus the nil check, type-header read and
		/// formatter lookup for the object-typed Parent.
		/// </summary>
		public global::CalviZa.Result Deserialise(ref global::CharacterAttachmentsSaveData instance, ref global::MessagePack.MessagePackReader reader, global::CalviZa.Serialiser serialiser)
		{
			var result = global::CalviZa.Result.Success;
			instance = default(global::CharacterAttachmentsSaveData);

			if (reader.TryReadNil())
			{
				return global::CalviZa.Result.Success;
			}
			
			// formatOffset is passed unchanged to the single ReadTypeHeader call in this method.
			int formatOffset = 2;

			// read version info
			reader.ReadArrayHeader();
			reader.ReadInt32();
			reader.ReadInt32();

			int readSize = reader.ReadArrayHeader();
			
			for (var i = 0; i < readSize; ++i)
			{
				var key = reader.ReadString();
				
				int keyLookup;
				if (memberDeserialiseLookup.TryGetValue(key, out keyLookup))
				{
					switch (keyLookup)
					{
						case 0:
					
					{
						// Deserialising System.String from member Path
						{
							System.String pathValue;
							// Path and Name are read through PrimitiveFormatter, matching the
							// writes in Serialise.
							var pathResult = global::CalviZa.PrimitiveFormatter.Instance.Deserialise(out pathValue, ref reader, serialiser);
							if (pathResult.FormatSuccessful() == false) { return pathResult; }
							instance.Path = pathValue;
						}
						}
					
					break;
							case 1:
					
					{
						// Deserialising System.String from member Name
						{
							System.String nameValue;
							var nameResult = global::CalviZa.PrimitiveFormatter.Instance.Deserialise(out nameValue, ref reader, serialiser);
							if (nameResult.FormatSuccessful() == false) { return nameResult; }
							instance.Name = nameValue;
						}
						}
					
					break;
							case 2:
					
					{
						// Deserialising System.Object from member Parent
						{
							global::System.Object parentValue;
							
							// Handle nils; we're always supposed to write nil headers for classes in bensersialiser.
							if (reader.TryReadNil())
								parentValue = null;
							else
							{										
								// We need to reconstitute possibly-unknown types which extend the known base type; read type header.
								var parentTypeReadResult = serialiser.ReadTypeHeader(formatOffset, ref reader);
								// A failed type-header read ends the whole Deserialise with that
								// Result, leaving Parent and any later members unset.
								if (parentTypeReadResult.result.FormatSuccessful() == false) { return parentTypeReadResult.result; }
								// fallThrough is passed as true; if no formatter matches, the read
								// stops with HasNoRelevantFormatters and Parent's data stays
								// unread.
								if (!serialiser.TryGetFormatter(parentTypeReadResult.typeHeader, /* fallThrough: */ true, out var parentFormatter))
								{
									return global::CalviZa.Result.HasNoRelevantFormatters;
								}
									
								// use dynamic formatter
								var parentResult = ((global::CalviZa.IObjectFormatter)parentFormatter).DeserialiseObject(out var parentObject, typeof(global::System.Object), ref reader, serialiser);
								if (parentResult.FormatSuccessful() == false) { return parentResult; }
								parentValue = (System.Object)parentObject;
							}
							instance.Parent = parentValue;
						}
						}
					
					break;
							case 3:
					
					{
						// Deserialising UnityEngine.Vector3 from member Offset
						{
							global::UnityEngine.Vector3 offsetValue;
							var offsetResult = global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_Vector3AotFormatter.Instance.Deserialise(out offsetValue, ref reader, serialiser);
							if (offsetResult.FormatSuccessful() == false) { return offsetResult; }
							instance.Offset = offsetValue;
						}
						}
					
					break;
							case 4:
					
					{
						// Deserialising UnityEngine.Quaternion from member Rotation
						{
							global::UnityEngine.Quaternion rotationValue;
							// Rotation is read as a Quaternion through the same formatter Instance
							// that Serialise used.
							var rotationResult = global::JALTETOR.AOTFormatters.JALTETOR_UnityEngine_QuaternionAotFormatter.Instance.Deserialise(out rotationValue, ref reader, serialiser);
							if (rotationResult.FormatSuccessful() == false) { return rotationResult; }
							instance.Rotation = rotationValue;
						}
						}
					
					break;
					}
				}
				else
				{
					// No known key - we must skip ahead to the next relevant element
					reader.Skip();
				}
			}
		
			// Reached only when every counted entry was read or skipped without a failure.
			return result;
		}
		#endregion
		#endregion
	}
}
