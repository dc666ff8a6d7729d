using UnityEngine;

namespace JALTETOR
{
    public class StatusIconManager : MonoBehaviour
    {
    }
}
