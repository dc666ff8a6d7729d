using System;
using System.Collections.Generic;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    // Token: 0x02001B54 RID: 6996
    [Serializable]
    public struct ListMenuFilter
    {
        // Token: 0x04007BC2 RID: 31682
        public LocalisedString Name;

        // Token: 0x04007BC3 RID: 31683
        public Sprite Icon;

        // Token: 0x04007BC4 RID: 31684
        public AssetReferenceAtlasedSprite IconReference;

        // Token: 0x04007BC5 RID: 31685
        public List<ItemsListFilterBase> Filters;
    }
}
