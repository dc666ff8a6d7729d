using System;
using System.Collections.Generic;
using System.Linq;

namespace JALTETOR
{
	/// <summary>
	/// Helpers over enum types.
	/// </summary>
	public static class EnumExtensions
	{
		/// <summary>
		/// Every value of the enum, in declaration order.
		/// </summary>
		public static List<T> GetAllList<T>() where T : struct, Enum => Enum.GetValues(typeof(T)).Cast<T>().ToList();
	}
}
