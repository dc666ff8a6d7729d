// Stand-in for UnityEngine.EventSystems.BaseInputModule, not the real one: only the members this project calls.
namespace UnityEngine.EventSystems
{
    /// <summary>The component that turns input into UI events.</summary>
    public abstract class BaseInputModule : UIBehaviour
    {
    }
}
