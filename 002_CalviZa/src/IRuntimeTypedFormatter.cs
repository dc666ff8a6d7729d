using System;

namespace CalviZa
{
	/// <summary>
	/// A formatter chosen at run time for each type that it says it can format.
	/// </summary>
	public interface IRuntimeTypedFormatter : IObjectFormatter
	{
		bool CanFormat( Type type );
	}
}
