using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_ListItem : MonoBehaviour
    {
    }
}
