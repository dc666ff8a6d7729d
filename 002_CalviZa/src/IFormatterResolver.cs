/*
 * Declares lookups that return formatters for a type, either generically typed or as untyped
 * object formatters.
 */
using System;

namespace CalviZa
{
	public interface IFormatterResolver
	{
		ITypedFormatter<T> GetTypedFormatter<T>();
		IObjectFormatter GetObjectFormatter( Type type );
	}
}
