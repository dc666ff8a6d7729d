/*
 * Flat value struct holding one character's interaction state for saving: item and interaction
 * IDs, the controller's nested EState and the interaction status, the BookOnly and ReadyOnly
 * flags, the graph ID and the previous interaction ID.
 */
using Unity.Collections;
using MessagePack;
using CalviZa;
using BELLENO.Core.Serialisation;
using UnityEngine;
using JALTETOR;

namespace JALTETOR
{
    public struct CharacterInteractionSaveData
    {
        public int ItemID;
        public int InteractionID;
        public InteractionController.EState State;
        public InteractionStatus InteractionStatus;
        public bool BookOnly;
        public bool ReadyOnly;
        public int InteractionGraphID;
        public int LastInteractionID;
        /// <summary>
        /// The fields the save data formatter reads and writes.
        /// </summary>
        public bool interactionComplete;
        /// <summary>
        /// In a default instance these ints start at 0, as every other member of this struct does.
        /// </summary>
        public int personality;
        public int loyalty;
        public int betrayal;
        public int truth;
        public int trouble;
        public int fighter;
        public int gambler;
        public int money;
    }
}
