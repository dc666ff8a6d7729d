// Stand-in for UnityEngine.InputSystem.UI.InputSystemUIInputModule, not the real one: only the members this project calls.
using UnityEngine.EventSystems;

namespace UnityEngine.InputSystem.UI
{
    /// <summary>The component that feeds input actions to the UI event system.</summary>
    public class InputSystemUIInputModule : BaseInputModule
    {    }
}
