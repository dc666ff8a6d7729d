using UnityEngine;
using BELLENO.Core.Animation;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    /// <summary>
    /// Routes animation events to the bookworm's particle systems; Destroy must run to unregister
    /// the handlers.
    /// </summary>
    public class BookwormAnimationEvents: MustCallDestroy
    {
        private readonly Bookworm _bookworm;
        private readonly AnimationEventListener _animationEventListener;

        /// <summary>
        /// Listens to the animator's object, adding a listener there when it has none.
        /// </summary>
        public BookwormAnimationEvents(Bookworm bookworm, Animator animator)
        {
            _bookworm = bookworm;
            if (!animator.gameObject.TryGetComponent(out _animationEventListener))
                _animationEventListener = animator.gameObject.AddComponent<AnimationEventListener>();
            RegisterEvents();
        }
        
        /// <summary>
        /// Registers an animation event listener for each animation event
        /// that will or may occur.
        /// 
        /// Destroy() must be called before discarding an
        /// instance of this class to unregister the delegates and clean up.
        /// </summary>
        private void RegisterEvents()
        {
            // Event names must match the method names used as animation event function names in
            // the clips.
            _animationEventListener.RegisterEvent(nameof(PlayParticleEffects), PlayParticleEffects);
            _animationEventListener.RegisterEvent(nameof(StopParticleEffects), StopParticleEffects);
        }
        
        /// <summary>
        /// Destructor method. Call this method to tidy up references that 
        /// could otherwise lead to memory leaks right before discarding an 
        /// instance of this class.
        /// 
        /// Clean anything before garbase collection.
        /// </summary>
        public override void Destroy()
        {
            base.Destroy();
            _animationEventListener.Destroy();
        }

        private void PlayParticleEffects(AnimationEvent animationEvent)
        {
            // The event's int parameter selects which child particle system to toggle.
            EnableParticleEffects(true, animationEvent.intParameter);
        }

        private void StopParticleEffects(AnimationEvent animationEvent)
        {
            EnableParticleEffects(false, animationEvent.intParameter);
        }

        private void EnableParticleEffects(bool enable, int effectIndex)
        {
            var assetRef = _bookworm.Definition.PrefabRef;
            // An invalid prefab key means no instance exists, so effects are skipped.
            if (!assetRef.RuntimeKeyIsValid())
                return;

            var gameObject = _bookworm.GameObject;
            if (gameObject == null)
                return;

            // Inactive children are included so indices stay stable whether effects are active or
            // not.
            var particleSystems = gameObject.GetComponentsInChildren<ParticleSystem>(true);
            // Out-of-range indices from animation data are ignored rather than throwing.
            if (effectIndex < 0 || effectIndex >= particleSystems.Length)
                return;

            if (enable)
                particleSystems[effectIndex].Play(true);
            else
                particleSystems[effectIndex].Stop(true);
        }
    }
}
