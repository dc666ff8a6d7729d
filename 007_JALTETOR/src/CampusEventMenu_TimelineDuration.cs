using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_TimelineDuration : MonoBehaviour
    {
    }
}
