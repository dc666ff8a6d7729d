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
    public class TaskGameEvent_UICloseMenuButtonOnly : TaskGameEvent_Base<EDBTaskGameEvent_UICloseMenuButtonOnly>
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
    public struct EDBTaskGameEvent_UICloseMenuButtonOnly : IEDBTaskGameEvent_Base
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
        public bool Triggered { get => _triggered; set =>_triggered = value; }
        public TransitionBlittable TransitionWhenTrue { get => _transitionWhenTrue; set =>_transitionWhenTrue = value; }
    }

    public partial class ESExecuteTaskGameEvent_UICloseMenuButtonOnly : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_UICloseMenuButtonOnly, TaskGameEvent_UICloseMenuButtonOnly>
    {

        // Needed with no burst for OBJREF
        UIMenu _menu;
        bool _eventHit;

        protected override void UpdateAll()
        {
            _menu = UIMenu.None;
            _eventHit = false;

            Entities
                .WithoutBurst()
                .ForEach((Entity graphEntity, ref ECGraph graph, ref DynamicBuffer<EDBTaskGameEvent_UICloseMenuButtonOnly> tasks, ref DynamicBuffer<EDBControlTask> taskControls) =>
                {
                    Start(graphEntity, in tasks.ElementAt(graph.CurrentTaskIndex), ref taskControls.ElementAt(graph.CurrentTaskIndex));

                    switch (taskControls.ElementAt(graph.CurrentTaskIndex).State)
                    {
                        case ETaskControlState.Starting:
                        case ETaskControlState.Failed:
                            taskControls.ElementAt(graph.CurrentTaskIndex).State = ETaskControlState.Complete;
                            break;
                    }
                }).Run();
        }

        protected override void RegisterEvents(BELLENO.Core.GameEvents gameEvents)
        {
            gameEvents.AddListener<UIEvents.CloseMenuButtonPressed>(OnMenuClosedWithButton);
        }

        protected override void UnregisterEvents(BELLENO.Core.GameEvents gameEvents)
        {
            gameEvents.RemoveListener<UIEvents.CloseMenuButtonPressed>(OnMenuClosedWithButton);
        }

        protected void Start(Entity graphEntity, in EDBTaskGameEvent_UICloseMenuButtonOnly task, ref EDBControlTask control)
        {
            _menu = task.GetDefinition<TaskGameEvent_UICloseMenuButtonOnly>(graphEntity).Menu;
        }

        protected override void Tick
        (   Entity graphEntity,
            ref EDBTaskGameEvent_UICloseMenuButtonOnly task,
            ref EDBControlTask control,
            ref TransitionBlittable transition
        )
        {
            if (_eventHit)
            {
                _eventHit = false;
                control.State = ETaskControlState.Complete;
            }
        }

        private void OnMenuClosedWithButton(UIEvents.CloseMenuButtonPressed e)
        {
            _eventHit = e.OriginMenu == _menu;
        }
    }
}
