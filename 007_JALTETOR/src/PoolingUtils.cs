using BELLENO.Core.Utils;

namespace JALTETOR
{
	public static class PoolingUtils
	{
		/// <summary>
		/// Destroys the pooled instances that the pool still holds.
		/// </summary>
		public static void RemovePool(PrefabPool pool)
		{
			pool?.Dispose();
		}
	}
}
