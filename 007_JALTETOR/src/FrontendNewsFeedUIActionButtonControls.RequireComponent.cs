using UnityEngine;
using UnityEngine.InputSystem.UI;
using UnityEngine.UI;

/// <summary>
/// RequireComponent makes Unity add an Image and an InputSystemUIInputModule when this component is
/// added.
/// </summary>
[RequireComponent(typeof(Image), typeof(InputSystemUIInputModule))]
public partial class FrontendNewsFeedUIActionButtonControls : MonoBehaviour
{
    /// <summary> The news feed this button belongs to. </summary>
    private JALTETOR.FrontendNewsFeedUI GetNewsFeedUI() => GetComponentInParent<JALTETOR.FrontendNewsFeedUI>();
}
