using System;

namespace CalviZa.Internal
{
	/// <summary>
	/// The serialiser's own log: warnings go to the error console.
	/// </summary>
	public static class Log
	{
		public static void Warning( string message )
		{
			Console.Error.WriteLine( "[CalviZa] " + message );
		}
	}
}
