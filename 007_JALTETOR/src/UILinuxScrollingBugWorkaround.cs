/*
 * Unity component holding a ScrollRect reference set through the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
  public class UILinuxScrollingBugWorkaround : MonoBehaviour
  {
    [SerializeField] private ScrollRect _scrollRect;
  }
}
