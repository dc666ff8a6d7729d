// Stand-in for the Unity engine's ISerializationCallbackReceiver, not the real one: only the members this project calls.
namespace UnityEngine
{
    public interface ISerializationCallbackReceiver
    {
        void OnBeforeSerialize();
        void OnAfterDeserialize();
    }
}
