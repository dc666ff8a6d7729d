using UnityEngine;

namespace JALTETOR
{
    public class CampusEventTypeFilter : MonoBehaviour
    {
    }
}
