using System;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    // Token: 0x0200116E RID: 4462
    [Serializable]
    public abstract class MessageDefinition
    {
        // Token: 0x04004A38 RID: 19000
        public bool ShowImmediately;

        // Token: 0x04004A39 RID: 19001
        public bool ShouldArchive;

        // Token: 0x04004A3A RID: 19002
        public bool ShouldPersist;

        // Token: 0x04004A3B RID: 19003
        public LocalisedString Title;

        // Token: 0x04004A3C RID: 19004
        public LocalisedString Text;

        // Token: 0x04004A3D RID: 19005
        public AssetReferenceAtlasedSprite Icon;

        // Token: 0x04004A3E RID: 19006
        public int DefaultChoice;

        // Token: 0x04004A3F RID: 19007
        public LocalisedString[] NewChoices;

        public System.Collections.Generic.List<MessageChoice> Choices;
    }
}
