/*
 * Shows a room-queue position on a status icon by copying the emitter's tag text into a text
 * field, once on initialisation and again on every Update, with "?" whenever the emitter isn't a
 * room queue or has no tag.
 */
using UnityEngine;
using TMPro;
using UnityEngine.Rendering.Universal;
using UnityEngine.UI;
using I2.Loc;

namespace JALTETOR
{
	public class StatusIconRoomQueue : StatusIcon
	{
		[SerializeField] private TMP_Text _queuePositionText = null;

        public override void Initialise(IStatusIconEmitter emitter, int priority)
        {
            base.Initialise(emitter, priority);
            DisplayQueueValue();
        }

        private void DisplayQueueValue()
        {
            if (Emitter is EmitRoomQueue roomQueue && roomQueue.Tag != null)
            {
                _queuePositionText.SetText(roomQueue.Tag.text);
            }
            else
            {
                _queuePositionText.SetText("?");
            }
        }

        protected void Update()
        {
            DisplayQueueValue();
        }
    }
}
