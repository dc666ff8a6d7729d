using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_Timeline : MonoBehaviour
    {
    }
}
