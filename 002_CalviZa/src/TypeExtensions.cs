using System;

namespace CalviZa
{
	public static class TypeExtensions
	{
		/// <summary>
		/// True for a constructed generic type such as List&lt;int&gt;, false for its definition List&lt;&gt;.
		/// </summary>
		public static bool IsGenericInstance( this Type type ) => type.IsGenericType && !type.IsGenericTypeDefinition;
	}
}
