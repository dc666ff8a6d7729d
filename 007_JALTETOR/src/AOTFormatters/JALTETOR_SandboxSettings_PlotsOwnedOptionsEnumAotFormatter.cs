using System;
using MessagePack;
using CalviZa;

namespace JALTETOR.AOTFormatters
{
	/// <summary>
	/// Formats SandboxSettings.PlotsOwnedOptions as a single MessagePack integer. The value is
	/// written as Int16 and read back as Int16, with UInt16 as a fallback.
	/// </summary>
	public class JALTETOR_SandboxSettings_PlotsOwnedOptionsEnumAotFormatter : ITypedFormatter<SandboxSettings.PlotsOwnedOptions>, ITypedFormatter, IObjectFormatter
	{
		void IObjectFormatter.SerialiseObject(object instance, Type instanceType, ref MessagePackWriter writer, Serialiser serialiser) => SerialiseObject(instance, instanceType, ref writer, serialiser);
		CalviZa.Result IObjectFormatter.DeserialiseObject(ref object instance, Type instanceType, ref MessagePackReader reader, Serialiser serialiser) => DeserialiseObject(ref instance, instanceType, ref reader, serialiser);
		object IObjectFormatter.CreateInstance(Type instanceType, Serialiser serialiser, ref MessagePackReader reader) => default(SandboxSettings.PlotsOwnedOptions);
		bool IObjectFormatter.RequestCycleSupport(Type type) => false;
		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		//--- Serialisation ---

		// (This method is intended to serialise an enum member instance to MessagePack binary/stream.)
		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Serialise an enum member instance.
			writer.Write((Int16)((SandboxSettings.PlotsOwnedOptions)instance));
		}

		//--- Deserialisation ---

		// (This method is intended to deserialise from a MessagePack binary/stream.)
		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Attempt to deserialise an enum member.
			SandboxSettings.PlotsOwnedOptions result_ = default;
			// The typed Deserialise does the work. The result is then boxed into the object
			// reference, so callers get the enum value even if Deserialise leaves it at its
			// default.
			Result result = Deserialise(ref result_, ref reader, serialiser);
			instance = result_;
			return result;
		}

		private object InstantiateObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return null;
		}

		//--- Serialisation Infrastructure ---

		private bool CanFormatStorageType(Type storageType)
		{
			return false;
		}

		private bool CanFormatType(Type type)
		{
			return false;
		}

		private SandboxSettings.PlotsOwnedOptions ReadValue(ref MessagePackReader reader)
		{
			return default;
		}

		/// <summary>
		/// Serialise an enum member instance as a MessagePack binary/stream.
		/// To be called by CalviZa.
		/// </summary>
		public void Serialise(SandboxSettings.PlotsOwnedOptions instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// Serialise an enum member instance.
			writer.Write((Int16)instance);
		}

		/// <summary>
		/// Deserialise an enum member instance from a MessagePack binary/stream.
		/// Returns: True if successful.
		/// </summary>
		public Result Deserialise(ref SandboxSettings.PlotsOwnedOptions instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			// Attempt to deserialise an enum member.
			try
			{
				{
					// This read matches the Int16 written by Serialise. Any exception other than
					// the overflow caught below propagates to the caller.
					instance = (SandboxSettings.PlotsOwnedOptions)reader.ReadInt16();

					// Success.
					return new Result(true);
				}
			}
			catch (Exception exception)
			when ((exception.Message.StartsWith("The value is larger than Int16.MaxValue")))
			{
				// This branch runs only when the stored number exceeds Int16.MaxValue. For
				// example, 40000 fails the Int16 read and is taken here as UInt16 40000.
				instance = (SandboxSettings.PlotsOwnedOptions)reader.ReadUInt16();

				// Success.
				return new Result(true);
			}
		}
	}
}
