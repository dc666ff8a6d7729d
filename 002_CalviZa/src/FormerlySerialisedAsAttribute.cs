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
		/// <summary>
		/// An earlier serialised form, by its tag, and the type that converts data of that form.
		/// </summary>
		public int Tag = -1;
		public Type Converter;

		public FormerlySerialisedAsAttribute()
		{
		}

		public FormerlySerialisedAsAttribute( int tag, Type converter )
		{
			Tag = tag;
			Converter = converter;
		}
	}
}
