/*
 * Draws clickable links in a debug window that open another object's debug window.
 * IDisplayDebugInfo gives implementers two optional drawing hooks, both empty by default. The
 * helpers here look up what a link needs, draw a button, and on a click open a window keyed by a
 * name through DebugWindowManager.ShowWindow.
 */
namespace BELLENO.Core.Utils
{
	using Unity.Entities;
	using UnityEngine;
	using ManagedEntity = BELLENO.Core.Entities.ManagedEntity;

	public partial interface IDisplayDebugInfo
    {
		/// <summary>
		/// The default bodies draw nothing, so an implementer overrides only the hooks it needs.
		/// </summary>
		void DisplayDebugInfo( DebugWindowManager.DebugWindow debugWindow ) { }
		void DisplayDebugEntity( DebugWindowManager.DebugWindow debugWindow ) { }
	}

	public static class DisplayDebugUtils
	{
		public static void DisplayDefaultDebugLink(this IDisplayDebugInfo info, DebugWindowManager.DebugWindow window, string prefix, string suffix, string name, IGameEvent selectEvent)
		{
			if ( window.Button($"{prefix}{name}{suffix}") )
			{
				DebugWindowManager.ShowWindow(name, info.DisplayDebugInfo);

				// The select event fires only on a click, after the window has been shown.
				if ( selectEvent != null )
				{
					selectEvent.TriggerEvent();
				}
            }
        }

		/// <summary>
		/// Draws a highlighted entry button, which opens the entity's debug window when clicked, and
		/// marks the entity's position with a red marker for 5 seconds.
		/// </summary>
		public static void TryDisplayDebugLink<T>( Entity entity, DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "" ) where T : ManagedEntity, IDisplayDebugInfo
		{
			if ( global::Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.TryGetComponentData(entity, out TransformSystemComponent transform) )
            { 
                T entityComponent = GameplayUtils.FindCSEntityComponent<T>(entity);

                if ( entityComponent != null )
                {
                    // The window title is the component's runtime type name, so all entities of
                    // one type share one window.
                    if ( window.Button($"{prefix}{entityComponent.GetType().Name}{suffix}", true) )
                    {
                        DebugWindowManager.ShowWindow(entityComponent.GetType().Name, entityComponent.DisplayDebugInfo);
                    }

                    // Runs on every call, clicked or not, so each call queues another red marker
                    // lasting 5 seconds.
                    DebugDrawUtils.Marker(transform.ValueRO.Position, Color.red, 5.0f);
                }
                else
                {
                    // The fallback buttons only report what was missing; clicking them does
                    // nothing.
                    window.Button($"{prefix}No CSEntity : {typeof(T).Name}{suffix}");
                }
            }
            else
            {
                window.Button($"{prefix}No Transform: {suffix}");
            }
		}
    }
}
