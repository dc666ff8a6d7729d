// Stand-in for Steamworks.NET's Callback<T>, not the real one: only the members this project calls.
using System;

namespace Steamworks
{
	/// <summary>
	/// A handler registered for one kind of Steam event, held until disposed. This machine's Steam
	/// client shows no overlay and issues no auth tickets, so no event reaches these handlers.
	/// </summary>
	public sealed class Callback<T> : IDisposable
	{
		public delegate void DispatchDelegate(T param);

		private DispatchDelegate _func;

		private Callback(DispatchDelegate func)
		{
			_func = func;
		}

		public static Callback<T> Create(DispatchDelegate func)
		{
			return new Callback<T>(func);
		}

		public void Dispose()
		{
			_func = null;
		}
	}
}
