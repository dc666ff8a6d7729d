using UnityEngine;

namespace JALTETOR
{
    /// <summary> Moves the camera onto an illness: onto a target, or onto a bone of the patient's head. </summary>
    public class CameraAction_FocusOnIllness
    {
        public Transform Target { get; }

        public CharacterHead.Bone Bone { get; }

        public CameraAction_FocusOnIllness(Transform target, CharacterHead.Bone bone)
        {
            Target = target;
            Bone = bone;
        }
    }
}
