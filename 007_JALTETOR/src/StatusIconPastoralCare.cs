/*
 * Fill-based pastoral care icon that, after the base update, keeps its icon and progress roots
 * active only while it is neither completed nor cancelled, and that never times out.
 */
using JALTETOR;
using UnityEngine;

namespace JALTETOR
{
	public class StatusIconPastoralCare : StatusIconWithFill, IStatusIconUpdate
	{
		[SerializeField]
		private Transform _rootIcon;

		[SerializeField]
		private Transform _rootProgress;

		public new void OnUpdate()
		{
			base.OnUpdate();
			if (this._rootIcon != null)
			{
				this._rootIcon.gameObject.SetActive(!this._completed && !this._cancelled);
			}
			if (this._rootProgress != null)
			{
				this._rootProgress.gameObject.SetActive(!this._completed && !this._cancelled);
			}
		}

		public override bool HasTimedOut()
		{
			return false;
		}
	}
}
