/*
 * Holds news settings on an asset with an ID: a cap on how many PlayFab news items to take, and a
 * dictionary of news popups defined locally.
 */
using System;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public enum NewsType
    {
        GeneralNews,
        UrgentNotice
    }

    public partial class NewsConfig : ScriptableObjectWithID
    {
        [Serializable]
        public class MessageDefReference
        {
            [SerializeReference]
            public MessagePopupDefinition Reference;
        }

        /// <summary>
        /// Defaults to 50 when the asset is created, and the inspector can change it.
        /// </summary>
        public int PlayFabNews_MaxCount = 50;

        [Header("Local News")]
        public NewsPopupDict NewsPopups = new NewsPopupDict();
    }
}
