/*
 * Keeps a static map from type to formatter, built once on first use, and answers lookups for
 * AOTGeneratedResolver's per-type typed cache. It returns null for any type it lacks. Its eleven
 * entries match the resolver's own dictionary one for one. A type added to only one of the two
 * lists would be found by one resolver method and not by the other.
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
	internal static class AOTGeneratedResolverHelper
	{
		internal static IObjectFormatter GetTypedFormatter(Type t)
		{
			IObjectFormatter result;
			// A null result here makes the caller substitute an error formatter.
			if (AOTGeneratedResolverHelper.FormatterMap.TryGetValue(t, out result))
			{
				return result;
			}
			return null;
		}

		static AOTGeneratedResolverHelper()
		{
			// The capacity of 11 equals the number of Add calls that follow.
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
			AOTGeneratedResolverHelper.FormatterMap = dictionary;
		}

		private static readonly Dictionary<Type, IObjectFormatter> FormatterMap;
	}
}
