using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary> The actions started in a world, and how each runs beside the others. </summary>
    public class WorldScheduler
    {
        private readonly List<(CameraAction_FocusOnIllness Action, WorldActionRunType RunType)> _actions = new List<(CameraAction_FocusOnIllness, WorldActionRunType)>();

        public void RunAction(CameraAction_FocusOnIllness action, WorldActionRunType runType)
        {
            _actions.Add((action, runType));
        }
    }
}
