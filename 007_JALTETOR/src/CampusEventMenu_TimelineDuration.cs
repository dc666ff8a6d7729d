using UnityEngine;

namespace JALTETOR
{
    public class CampusEventMenu_TimelineDuration : MonoBehaviour
    {

        public void DetectDurationRestriction(int arg0, object arg1) { }
        public void StartCurrentPeriodSelected(int arg0) { }
    }
}
