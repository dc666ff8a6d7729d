using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_Timeline : MonoBehaviour
    {

        public void Cleanup() { }
        public void DestroyScreenshotOfTimeline() { }
        public void Initialise(object arg0, object arg1, object arg2, object arg3) { }
        public System.Action<int, int> OnDurationChanged;
        public void Select() { }
        public void Setup(CampusEventMenu arg0) { }
        public void TakeScreenshotOfTimeline() { }
        public void UpdateSelectedEvent(CampusEventDefinition arg0) { }
        public void UpdateSubjects() { }
        public int GetEventTotalTime() => default;
    }
}
