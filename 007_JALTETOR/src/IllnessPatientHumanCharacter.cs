using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The character component of a patient with an illness.
    /// </summary>
    public class IllnessPatientHumanCharacter : CharacterInstance
    {
        public CharacterDefinition Definition;

        public override CharacterDefinition CharacterDefinition => Definition;

        public override void CreateObject()
        {
        }

        /// <summary> Whether the patient's own head is the root's head; else Head is a replacement. </summary>
        public bool IsRootHead;

        public CharacterHead Head;

        /// <summary> The world the patient is in: its events and its scheduled actions. </summary>
        public CharacterWorld World = new CharacterWorld();

        /// <summary> The sockets of the treatment machine the patient is in, when in one. </summary>
        public SocketSet MachineSockets;

        public class SocketSet
        {
            public List<Transform> Sockets = new List<Transform>();
        }
    }
}
