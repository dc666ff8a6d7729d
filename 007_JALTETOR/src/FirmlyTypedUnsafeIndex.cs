using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The component types to add to a <typeparamref name="TKey"/> as it is made, typed as
	/// <typeparamref name="TBase"/> components.
	/// </summary>
	public struct FirmlyTypedUnsafeIndex<TKey, TBase>
	{
		private List<Type> _types;

		public void AddComponent<T>()
		{
			(_types ??= new List<Type>()).Add(typeof(T));
		}
	}
}
