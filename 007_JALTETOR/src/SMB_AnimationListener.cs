/*
 * State machine behaviours run configurable lists of IAnimStateEvent actions when an Animator
 * enters or leaves a state or a sub-state machine. On enter, a behaviour resolves a
 * CharacterComponent into _owner through CacheParent and derives the tier from BaseParam. It then
 * executes its enter list. On exit it executes the exit list with the stored tier and clears
 * _owner. Each event class forwards one serialized setting to the character's animation
 * controller, kinematic controller or interaction helper. SMB_RandomTransition instead picks a
 * random entry from its state names on enter.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.Animation;
using UnityEngine;
using UnityEngine.Serialization;
using UE = UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Resets the parameter ResetParam through the animation controller, using the entering state's
    /// base parameter, tier and suffix.
    /// </summary>
    [Serializable]
    public class AnimState_ResetParam : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            // A missing or destroyed owner makes this event do nothing.
            if (owner)
            {
                owner.AnimationController.ResetAnimParameter(this.ResetParam, baseParam, tier, animSuffix, true);
            }
        }

        public AnimParam ResetParam;
    }

    [Serializable]
    public class AnimState_NotifyAnimDefChange : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            // Passes true when NotifyAnimChange contains the On flag, and false otherwise.
            owner.AnimationController.SetAnimParameter(baseParam, tier, animSuffix, this.NotifyAnimChange.HasFlag(Switch.On));
        }

        public Switch NotifyAnimChange;
    }

    [Serializable]
    public class AnimState_SetKinematic : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            // The Switch is turned into a bool with ToBool before it reaches the kinematic
            // controller.
            owner.Context.AnimationKinematicController.SetKinematic(this.SetKinematic.ToBool(), baseParam, tier, animSuffix);
        }

        public Switch SetKinematic;
    }

    [Serializable]
    public class AnimState_SetSuperKinematic : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            owner.Context.AnimationKinematicController.SetKinematic(this.SetSuperKinematic.ToBool(), baseParam, tier, animSuffix);
        }

        public Switch SetSuperKinematic;
    }

    [Serializable]
    public class AnimState_SetInteraction : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            // Hands the configured interaction event to the player control helper looked up from
            // the owner's context, with null as the second argument.
            PlayerControlHelper.Reference(owner.Context).SetInteraction(this.SetInteraction, null);
        }

        public InteractionEvent SetInteraction;
    }

    [Serializable]
    public class AnimState_Randomize : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            if (owner)
            {
                // FixedDefinition is handed on with the state's base parameter, tier and suffix.
                owner.Context.AnimationController.PlayRandomAnim(baseParam, tier, animSuffix, this.FixedDefinition);
            }
        }

        public AnimationDefinition FixedDefinition;
    }

    [Serializable]
    public class AnimState_NotifyEnterIdle : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            owner.AnimationController.NotifyEnterIdle(baseParam, tier, animSuffix);
        }
    }

    [Serializable]
    public class AnimState_SetUpdateMode : IAnimStateEvent
    {
        public void Execute(CharacterComponent owner, AnimParam baseParam, AnimTier tier, AnimSuffix animSuffix)
        {
            // Forwards the configured AnimatorUpdateMode together with the state's identity.
            owner.AnimationController.NotifySetUpdateMode(this.Mode, baseParam, tier, animSuffix);
        }

        public AnimatorUpdateMode Mode;
    }

    public class SMB_AnimationListener : StateMachineBehaviour
    {
        private void Awake()
        {
        }

        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Nothing is notified or executed unless an owner can be resolved.
            if (animator.CacheParent<CharacterComponent>(ref this._owner))
            {
                string stateName = this.BaseParam.NameValue();
                AnimTier analysedTier = this.BaseParam.GetAnalysedTier();
                // The tier is stored so that OnStateExit reports the same tier that was computed
                // on enter.
                this._tier = analysedTier;
                // The start of the state is reported before any enter events run.
                this._owner.AnimationController.NotifyStartState(stateName, analysedTier, this.Suffix, stateInfo);
                foreach (IAnimStateEvent animStateEvent in this.OnEnterList)
                {
                    animStateEvent.Execute(this._owner, this.BaseParam, analysedTier, this.Suffix);
                }
            }
        }

        public override void OnStateExit(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // Exit work happens only if enter resolved an owner. Clearing it afterwards means a
            // second exit without an enter does nothing.
            if (this._owner)
            {
                AnimationManager animationController = this._owner.AnimationController;
                string stateName = this.BaseParam.NameValue();
                animationController.NotifyEndState(stateName, this._tier, this.Suffix, stateInfo);
                foreach (IAnimStateEvent animStateEvent in this.OnExitList)
                {
                    animStateEvent.Execute(this._owner, this.BaseParam, this._tier, this.Suffix);
                }
            }
            this._owner = null;
        }

        private void OnValidate()
        {
        }

        public AnimParam BaseParam;

        public AnimSuffix Suffix;

        [SerializeField]
        private int _stateHashCache;

        /// <summary>
        /// SerializeReference lets the list hold any of the AnimState_* event classes.
        /// </summary>
        [SerializeReference]
        public List<IAnimStateEvent> OnEnterList;

        [SerializeReference]
        public List<IAnimStateEvent> OnExitList;

        private CharacterComponent _owner;

        private AnimTier _tier;
    }

    /// <summary>
    /// Sub-state-machine version: the same enter and exit events, always with AnimSuffix.Default and
    /// without start or end state notifications.
    /// </summary>
    public class SMB_AnimationSubMachineListener : StateMachineBehaviour
    {
        public override void OnStateMachineEnter(Animator animator, int stateMachinePathHash)
        {
            // Like OnStateEnter, this does nothing when no owner is resolved, and stores the tier
            // for the exit call.
            if (animator.CacheParent<CharacterComponent>(ref this._owner))
            {
                AnimTier analysedTier = this.BaseParam.GetAnalysedTier();
                this._tier = analysedTier;
                foreach (IAnimStateEvent animStateEvent in this.OnEnterList)
                {
                    animStateEvent.Execute(this._owner, this.BaseParam, analysedTier, AnimSuffix.Default);
                }
            }
        }

        public override void OnStateMachineExit(Animator animator, int stateMachinePathHash)
        {
            // The owner is cleared after exit, so the exit list runs at most once per successful
            // enter.
            if (this._owner)
            {
                foreach (IAnimStateEvent animStateEvent in this.OnExitList)
                {
                    animStateEvent.Execute(this._owner, this.BaseParam, this._tier, AnimSuffix.Default);
                }
            }
            this._owner = null;
        }

        public AnimParam BaseParam;

        [FormerlySerializedAs("StateDebugSuffix")]
        [FormerlySerializedAs("StateDebugSuffix")]
        public string StateDebugSuffix;

        [SerializeReference]
        public List<IAnimStateEvent> OnEnterList;

        [SerializeReference]
        public List<IAnimStateEvent> OnExitList;

        private CharacterComponent _owner;

        private AnimTier _tier;
    }

    public partial class SMB_RandomTransition : StateMachineBehaviour
    {
        public override void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex)
        {
            // A null or empty _states array skips the random transition.
            if (this._states.IsNullOrEmpty<string>())
            {
                return;
            }
            // The int overload of Range excludes the upper bound, so three states yield an index
            // of 0, 1 or 2.
            int value = UE.Random.Range(0, this._states.Length);
            this.StartTransition(animator, value);
        }

        [SerializeField]
        private string[] _states;

        [SerializeField]
        private float _blendTime;
    }
}
