using System;

namespace JALTETOR
{
    // Token: 0x020011E9 RID: 4585
    [Serializable]
    public struct MaterialTextureInfo
    {
        // Token: 0x04004CCC RID: 19660
        public string TexturePropertyName;

        // Token: 0x04004CCD RID: 19661
        public string TexturePath;
    }
}
