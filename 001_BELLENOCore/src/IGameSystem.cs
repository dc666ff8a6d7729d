/*
 * Game systems share Destroy through IGameSystem and opt into update, post-update, late,
 * fixed-step, post-load and post-destroy callbacks by implementing the matching sub-interface. The
 * pause callbacks and the ISystem interfaces do not extend IGameSystem, so any class can take them
 * on.
 */
using UnityEngine;

namespace BELLENO.Core
{
    public interface IGameSystem
    {
        public void               Destroy();
    }
    
    public interface IGameSystemUpdate : IGameSystem
    {
        public void               OnUpdate();
    }
    
    public interface IGameSystemPostUpdate : IGameSystem
    {
        public void               OnPostUpdate();
    }
    
    public interface IGameSystemLateUpdate : IGameSystem
    {
        public void               OnLateUpdate();
    }
    
    public interface IGameSystemFixedUpdate : IGameSystem
    {
        public void               OnFixedUpdate();
    }
    
    /// <summary>
    /// A class implementing both this and ISystemPostLoad satisfies both with a single public
    /// OnPostLoad.
    /// </summary>
    public interface IGameSystemPostLoad : IGameSystem
    {
        public void               OnPostLoad();
    }
    
    /// <summary>
    /// The method here is named PostDestroy, not OnPostDestroy as in ISystemPostDestroy, so a class
    /// implementing both needs two methods.
    /// </summary>
    public interface IGameSystemPostDestroy : IGameSystem
    {
        public void               PostDestroy();
    }

    public interface IGameSystemPauseCallback
    {
        void               OnPaused();
        void               OnResumed();
    }

    public interface ISystemPostLoad
    {
        void               OnPostLoad();
    }
    
    public interface ISystemPostDestroy
    {
        void               OnPostDestroy();
    }
    
    /// <summary>
    /// Adds a ShouldRun flag on top of ISystemPauseWithGame.
    /// </summary>
    public interface ISystemPauseWithGameConditional : ISystemPauseWithGame
    {
        bool               ShouldRun { get; }
    }
}
