/*
 * Reads and writes the UserPortal enum as MessagePack. Writing always emits the enum's integer
 * value. Reading accepts either an integer token or a string holding the enum name, so values
 * stored as names still load. Unlike the save-data formatters, there is no nil branch on either
 * side.
 */
using System;
using CalviZa;
using MessagePack;
using ModIO;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
	public class ModIO_UserPortalEnumAotFormatter : ITypedFormatter<UserPortal>, ITypedFormatter, IObjectFormatter
	{
		private UserPortal ReadInstance(ref MessagePackReader reader)
		{
			UserPortal result;
			// An integer token is cast straight to UserPortal. C# does not check the cast, so a
			// number with no matching member still yields a UserPortal value.
			if (reader.NextMessagePackType == MessagePackType.Integer)
			{
				result = (UserPortal)reader.ReadInt32();
			}
			else
			{
				// Enum.Parse is case-sensitive here and throws ArgumentException for a name that
				// is not a member. It also accepts a numeric string such as "2".
				result = (UserPortal)Enum.Parse(typeof(UserPortal), reader.ReadString());
			}
			return result;
		}

		private bool IsStorageType(Type storageType)
		{
			return storageType == typeof(UserPortal);
		}

		private bool CanFormat(Type type)
		{
			return type == typeof(UserPortal) || this.IsStorageType(type);
		}

		private object ReadObject(Type storageType, Serialiser serialiser, ref MessagePackReader reader)
		{
			return this.ReadInstance(ref reader);
		}

		private Result DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser)
		{
			UserPortal userPortal = this.ReadInstance(ref reader);
			instance = userPortal;
			return Result.Success;
		}

		private void SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser)
		{
			// A null boxed value is written as UserPortal.None's integer rather than as nil.
			UserPortal userPortal = (UserPortal)((instance != null) ? instance : UserPortal.None);
			writer.Write((int)userPortal);
		}

		bool IObjectFormatter.RequestCycleSupport(Type type) => false;

		bool IObjectFormatter.WillSerialiseOutermostAsArray(Type type) => false;

		void IObjectFormatter.SerialiseObject(object instance, Type storageType, ref MessagePackWriter writer, Serialiser serialiser) => this.SerialiseObject(instance, storageType, ref writer, serialiser);

		Result IObjectFormatter.DeserialiseObject(ref object instance, Type storageType, ref MessagePackReader reader, Serialiser serialiser) => this.DeserialiseObject(ref instance, storageType, ref reader, serialiser);

		object IObjectFormatter.CreateInstance(Type storageType, Serialiser serialiser, ref MessagePackReader reader) => this.ReadObject(storageType, serialiser, ref reader);

		public void Serialise(UserPortal instance, ref MessagePackWriter writer, Serialiser serialiser)
		{
			UserPortal userPortal = instance;
			// The integer form is written on every call; the string form is only ever read, never
			// written.
			writer.Write((int)userPortal);
		}

		public Result Deserialise(ref UserPortal instance, ref MessagePackReader reader, Serialiser serialiser)
		{
			instance = this.ReadInstance(ref reader);
			return Result.Success;
		}
	}
}
