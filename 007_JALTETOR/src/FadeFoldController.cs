using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Folds an item's door or flap away while it fades.
/// </summary>
public class FadeFoldController : MonoBehaviour
{
}
