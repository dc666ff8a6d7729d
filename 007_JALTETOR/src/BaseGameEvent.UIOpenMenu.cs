using JALTETOR.UI;
using UnityEngine;
using Unity.Entities;
using Unity.Properties;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using BELLENO.Core.Entities;
using Unity.Burst.Intrinsics;

#if UNITY_EDITOR
using UnityEditor;
#endif

namespace JALTETOR
{
    [System.Serializable]
    public class TaskGameEvent_UIOpenMenu : TaskGameEvent_Base<EDBTaskGameEvent_UIOpenMenu>
    {
        public UIMenu Menu;

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
#if UNITY_EDITOR
            if (Menu == null)
            {
                WarnIf(GB_TASK_UICLOSEMENU_MENU_IS_UNASSIGNED, "You will almost always want to assign Menu, otherwise the menu will close anyway when EVERYTHING HAS FINISHED CLOSING");
            }
#endif
        }
    }

    [System.Serializable]
    public struct EDBTaskGameEvent_UIOpenMenu : IEDBTaskGameEvent_Base
    {
        [UnityEngine.SerializeField] private int _idxInGraph;
        private float _updateTimer;
        [UnityEngine.SerializeField] private int _definitionUID;
        private bool _triggered;
        [UnityEngine.SerializeField] private TransitionBlittable _transitionWhenTrue;

        public bool KeepRunningIfComplete { get => false; }

        [CreateProperty] public int IdxInGraph { get => _idxInGraph; set => _idxInGraph = value; }
        [CreateProperty] public float UpdateTimer { get => _updateTimer; set => _updateTimer = value; }
        [CreateProperty] public int DefinitionUID { get => _definitionUID; set => _definitionUID = value; }
        public bool Triggered { get => _triggered; set => _triggered = value; }
        public TransitionBlittable TransitionWhenTrue { get => _transitionWhenTrue; set => _transitionWhenTrue = value; }
    }
}
