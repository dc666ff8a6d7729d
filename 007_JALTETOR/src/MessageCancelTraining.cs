using BELLENO.Core.Localisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    // Token: 0x02001169 RID: 4457
    public class MessageCancelTraining : MessagePopup
    {
        // Token: 0x04004A33 RID: 18995
        private readonly Entity _entity;
    }
}
