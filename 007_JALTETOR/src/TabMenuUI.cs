using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The hub menu's tab bar; the overlay ignores close requests that come from it.
/// </summary>
public class TabMenuUI : MonoBehaviour
{
}
