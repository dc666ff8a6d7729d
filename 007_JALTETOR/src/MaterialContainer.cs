using System.Collections.Generic;
using BELLENO.Core.Rendering;
using UnityEngine;

namespace JALTETOR
{
    // Token: 0x020011F4 RID: 4596
    public class MaterialContainer : MonoBehaviour
    {
        // Token: 0x04004CE9 RID: 19689
        public List<BELLENOMaterialData> MaterialData;
    }
}
