using System;
using System.Collections.Generic;

namespace JALTETOR
{
    // Token: 0x020011EA RID: 4586
    [Serializable]
    public struct MaterialInfo
    {
        // Token: 0x04004CCE RID: 19662
        public string MaterialPath;

        // Token: 0x04004CCF RID: 19663
        public string Shader;

        // Token: 0x04004CD0 RID: 19664
        public List<MaterialTextureInfo> TextureInfos;
    }
}
