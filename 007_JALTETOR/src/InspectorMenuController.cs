using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Opens the inspector on an entity and keeps the pool of bullet-point widgets its pages share.
	/// </summary>
	public class InspectorMenuController : MonoBehaviour
	{
		public PrefabPool bulletPointPrefabPool;

		public void InspectEntity(Entity entity, bool fromWorld)
		{
		}

		public void InspectEntity(InspectorTab tab, Entity entity)
		{
		}

		public void SetWidgetDetails<TConfig>(EInspectorWorldspaceWidget widget, TConfig config)
		{
		}

		public void CloseMenu()
		{
		}

		public void OpenTimeTable(EProperty property)
		{
		}
	}
}
