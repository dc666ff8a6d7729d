/*
 * Supplies formatters for a fixed set of types: five save-data classes, one enum and five
 * NativeArray element types. GetObjectFormatter looks a runtime Type up in a dictionary that the
 * static constructor fills. GetTypedFormatter<T> reads a per-type generic static cache instead,
 * and that cache fills itself from AOTGeneratedResolverHelper's separate map. Each map builds its
 * own formatter objects, so the two methods return different instances for the same type.
 */
using System;
using System.Collections.Generic;
using CalviZa;
using CalviZa.Formatters;
using ModIO;
using Unity.Collections;
using JALTETOR.AOTFormatters;

namespace JALTETOR.AOTFormatters
{
	public class AOTGeneratedResolver : IFormatterResolver
	{
		public ITypedFormatter<T> GetTypedFormatter<T>()
		{
			// The first use of FormatterCache<T> for a given T runs its static constructor once;
			// every later call only reads the stored field.
			return AOTGeneratedResolver.FormatterCache<T>.Formatter;
		}

		public IObjectFormatter GetObjectFormatter(Type type)
		{
			IObjectFormatter result;
			if (this._objectFormatterCache.TryGetValue(type, out result))
			{
				return result;
			}
			// An unregistered type yields null rather than an exception, so callers must check the
			// result.
			return null;
		}

		private AOTGeneratedResolver(Dictionary<Type, IObjectFormatter> objectFormatterCache)
		{
			this._objectFormatterCache = objectFormatterCache;
		}

		static AOTGeneratedResolver()
		{
			// Dictionary.Add throws on a duplicate key, which would make this type initializer
			// fail and leave Instance unusable.
			Dictionary<Type, IObjectFormatter> dictionary = new Dictionary<Type, IObjectFormatter>(11);
			dictionary.Add(typeof(UserPortal), new ModIO_UserPortalEnumAotFormatter());
			dictionary.Add(typeof(AcademicActivitySaveData), new JALTETOR_AcademicActivitySaveDataAotFormatter());
			dictionary.Add(typeof(AcademicYearStatsSaveData), new JALTETOR_AcademicYearStatsSaveDataAotFormatter());
			dictionary.Add(typeof(AccommodationRoomSaveData), new JALTETOR_AccommodationRoomSaveDataAotFormatter());
			dictionary.Add(typeof(ActionClub.SaveData), new JALTETOR_ActionClub_SaveDataAotFormatter());
			dictionary.Add(typeof(ActionEvents.SaveData), new JALTETOR_ActionEvents_SaveDataAotFormatter());
			dictionary.Add(typeof(NativeArray<bool>), new NativeArrayFormatter<bool>());
			dictionary.Add(typeof(NativeArray<byte>), new NativeArrayFormatter<byte>());
			dictionary.Add(typeof(NativeArray<uint>), new NativeArrayFormatter<uint>());
			dictionary.Add(typeof(NativeArray<ulong>), new NativeArrayFormatter<ulong>());
			dictionary.Add(typeof(NativeArray<float>), new NativeArrayFormatter<float>());
			// The constructor is private, so this field holds the only instance.
			AOTGeneratedResolver.Instance = new AOTGeneratedResolver(dictionary);
		}

		public static readonly AOTGeneratedResolver Instance;

		private readonly Dictionary<Type, IObjectFormatter> _objectFormatterCache;

		private static class FormatterCache<T>
		{
			static FormatterCache()
			{
				// This looks in the helper's map, not in _objectFormatterCache.
				IObjectFormatter formatter = AOTGeneratedResolverHelper.GetTypedFormatter(typeof(T));
				if (formatter == null)
				{
					// A type with no registered formatter gets an error formatter for T instead of
					// null, so GetTypedFormatter never returns null.
					Formatter = new VALDEVAN_AotErrorFormatter<T>(typeof(T));
				}
				else
				{
					// The cast relies on the entry for typeof(T) implementing ITypedFormatter<T>.
					// If it did not, the exception would surface when FormatterCache<T> is first
					// touched.
					Formatter = (ITypedFormatter<T>)formatter;
				}
			}

			public static readonly ITypedFormatter<T> Formatter;
		}
	}
}
