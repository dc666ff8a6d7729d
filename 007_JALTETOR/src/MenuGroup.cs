using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The scene object that menus opened at run time are parented under.
/// </summary>
public class MenuGroup : MonoBehaviour
{
}
