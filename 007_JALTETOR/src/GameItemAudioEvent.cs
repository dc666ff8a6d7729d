using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Plays the audio of a game item's model: its destruction sound, and the door sounds driven by its door animator.
    /// </summary>
    public class GameItemAudioEvent : MonoBehaviour
    {
        public AudioSource Source;

        public AudioClip DestructionClip;

        public GameItemInstance ParentItem { get; private set; }

        public Animator DoorController { get; private set; }

        public void SetParentItem(GameItemInstance item) => ParentItem = item;

        public void SetDoorController(Animator doorController) => DoorController = doorController;

        public void PlayDestructionAudioEvent()
        {
            if (Source == null || DestructionClip == null)
            {
                return;
            }
            Source.clip = DestructionClip;
            Source.Play();
        }
    }
}
