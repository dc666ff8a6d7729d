/*
 * Base MonoBehaviour for the award slides, driven through an Animator. Subclasses override Show
 * and, in one case, GetCrowdReaction, while Hide, IsTransitioning and the per-frame Update stay
 * shared.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace JALTETOR
{
public class AwardScreenSlide :
MonoBehaviour
	{
		/// <summary>
		/// Values follow declaration order, so Default is 0 and equals default(ECrowdReaction).
		/// </summary>
		public enum ECrowdReaction
		{
			Default,
			Sad,
			Happy,
			Celebration
		}

		[SerializeField]
		private Animator _animator;

		private const string StateShow = "Show";

		private const string StateExit = "Exit";

		/// <summary>
		/// Static readonly, so only the static constructor below can assign it.
		/// </summary>
		private static readonly int ParamHide;

		private bool _transitioning;

		public virtual AwardScreenSlide.ECrowdReaction GetCrowdReaction()
		{
			return default(AwardScreenSlide.ECrowdReaction);
		}

		public virtual bool Show(bool immediately)
		{
			return default(bool);
		}

		public void Hide()
		{
		}

		public bool IsTransitioning()
		{
			return default(bool);
		}

		/// <summary>
		/// Unity calls Update once per frame while the component is enabled.
		/// </summary>
		private void Update()
		{
		}

		static AwardScreenSlide()
		{
		}
	}
}
