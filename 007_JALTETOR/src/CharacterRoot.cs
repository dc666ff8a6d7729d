using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary> The root object of a character's body: its head, the parts it is set up with, and the height its assets show from. </summary>
    public class CharacterRoot : MonoBehaviour
    {
        public CharacterHead Head;

        public PartSetup Setup = new PartSetup();

        public float AssetActivationZ;

        /// <summary> The parts the body is made of. </summary>
        public class PartSetup
        {
            public List<CharacterModule.ModularPart> Parts = new List<CharacterModule.ModularPart>();
        }
    }
}
