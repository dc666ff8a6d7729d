/*
 * Shows the room's prestige level as text; Initialise sets the text and Update redraws it only
 * when the level rises above the last stored value.
 */
using TMPro;
using JALTETOR;
using UnityEngine;

namespace JALTETOR
{
	public class StatusIconRoomPrestige : StatusIcon
	{
		[SerializeField]
		private TMP_Text _prestigeLevelText;

		private int _previousPrestigeLevel;

		public override void Initialise(IStatusIconEmitter emitter, int priority)
		{
			base.Initialise(emitter, priority);
			this.UpdatePrestigeLevelText();
		}

		private void Update()
		{
			// _previousPrestigeLevel starts at 0, so a room at level 3 is redrawn once more and 3
			// is stored; a lower level leaves the text unchanged.
			if (this._previousPrestigeLevel < this._room._prestigeLevel)
			{
				this.UpdatePrestigeLevelText();
				this._previousPrestigeLevel = this._room._prestigeLevel;
			}
		}

		private void UpdatePrestigeLevelText()
		{
			this._prestigeLevelText.text = this._room._prestigeLevel.ToString();
		}
	}
}
