using System;

namespace CalviZa
{
	/// <summary>
	/// Lets a field keep loading data saved under an earlier member name after a rename.
	/// </summary>
	[AttributeUsage( AttributeTargets.Field )]
	public class FormerlySerialisedAsAttribute : Attribute
	{
		public string Name;
	}
}
