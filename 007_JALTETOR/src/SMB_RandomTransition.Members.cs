using UnityEngine;

namespace JALTETOR
{
	public partial class SMB_RandomTransition
	{
		/// <summary> Moves the animator to the state at the index of the list. </summary>
		private void StartTransition(Animator animator, int index)
		{
			animator.Play(this._states[index], -1, 0f);
		}
	}
}
