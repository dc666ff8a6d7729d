/*
 * Shows the queue length against the room's patience limit, as in "12 / 20", and hides itself
 * while the length is under 10.
 */
using TMPro;
using JALTETOR;
using UnityEngine;

namespace JALTETOR
{
	public class StatusIconQueueWarnings : StatusIcon, IStatusIconUpdate
	{
		[SerializeField]
		private TMP_Text _queueLengthText;

		private int _currentQueueLength;

		public new void OnUpdate()
		{
			if (this.Emitter == null || this.Emitter.Bound == null)
			{
				return;
			}
			if (this._currentQueueLength < 10)
			{
				this.Hide();
				return;
			}
			this._queueLengthText.text = string.Format("{0} / {1}", this._currentQueueLength, this._room._patienceLimit);
		}
	}
}
