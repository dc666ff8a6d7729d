using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Helpers shared by the build tools: alerts raised to the player are kept, newest last, and
	/// written to the log.
	/// </summary>
	public static class Common
	{
		public static readonly List<(string Title, string Body)> Alerts = new List<(string Title, string Body)>();

		public static void CreateAlert(string title, string body)
		{
			Alerts.Add((title, body));
			Debug.LogWarning(title + ": " + body);
		}

		/// <summary>
		/// The controller held as a managed component on the entity (a team's controller), or null.
		/// </summary>
		public static object GetEntityController(Unity.Entities.Entity entity, Unity.Entities.EntityManager entityManager)
		{
			return entityManager.ManagedTransformAccessStore.Get<TeamControllerBase>(entity);
		}
	}
}
