using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Finds and keeps the component an animator belongs to.
	/// </summary>
	public static class AnimatorExtensions
	{
		/// <summary>
		/// Looks the component up on the animator's object and its parents unless it is already
		/// kept; true when there is one.
		/// </summary>
		public static bool CacheParent<T>(this Animator animator, ref T cached) where T : Component
		{
			if (cached == null && animator != null)
			{
				cached = animator.GetComponentInParent<T>();
			}
			return cached != null;
		}
	}
}
