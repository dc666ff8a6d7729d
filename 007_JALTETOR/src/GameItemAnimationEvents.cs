using System.Collections.Generic;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Receives the animation events of a game item's model.
    /// </summary>
    public class GameItemAnimationEvents : ItemAnimationEvents
    {
        /// <summary> Whether the item's particles are playing. </summary>
        public bool RunningParticles;

        /// <summary> The animation events still running on the item's model. </summary>
        public List<string> HavocEvents = new List<string>();

        /// <summary> The entity the events were last bound to, and its proxies. </summary>
        public Entity AnimatedEntity;

        public Dictionary<Entity, Entity> ProxyEntityMap;

        /// <summary>
        /// Binds the events to the item's entity and its proxies after its animation graph changed.
        /// </summary>
        public void UpdateAnim(Entity entity, Dictionary<Entity, Entity> proxyEntityMap)
        {
            AnimatedEntity = entity;
            ProxyEntityMap = proxyEntityMap;
        }
    }
}
