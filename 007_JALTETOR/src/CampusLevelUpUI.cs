using UnityEngine;

namespace JALTETOR
{
    public class CampusLevelUpUI : MonoBehaviour
    {
    }
}
