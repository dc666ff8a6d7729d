using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> A character's head: its parts, its bones, and the renderer that draws it. </summary>
    public class CharacterHead : MonoBehaviour
    {
        public PartSlot Head = new PartSlot();

        public PartSlot HairFront = new PartSlot();

        public PartSlot HairBack = new PartSlot();

        public PartSlot Accessory = new PartSlot();

        public PartSlot Teeth = new PartSlot();

        public List<Bone> Bones = new List<Bone>();

        public SkinnedMeshRenderer HeadMeshRenderer;

        /// <summary> The part worn in one place of the head. </summary>
        public class PartSlot
        {
            public CharacterModule.ModularPart Part;
        }

        /// <summary> A bone of the head, and the kind of socket it gives. </summary>
        public class Bone
        {
            public Transform Transform;

            public string SocketAttachmentType;
        }
    }
}
