using UnityEngine;

namespace JALTETOR
{
    // Token: 0x020017AF RID: 6063
    public class LookPoi : MonoBehaviour
    {
        // Token: 0x04005F32 RID: 24370
        public Transform TargetBone;
    }
}
