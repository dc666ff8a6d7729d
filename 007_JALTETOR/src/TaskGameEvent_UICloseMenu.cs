/*
 * Defines a graph task that waits for a specific UI menu to close. The definition class holds the
 * menu to watch, and the serializable struct holds the task's runtime data. The system listens for
 * UI CloseMenu events. Start caches the definition's menu and clears a hit flag. OnMenuClosed sets
 * that flag when the closed menu matches the cached one, and Tick copies it into the task's
 * Triggered field.
 */
using System.Runtime.InteropServices;
using JALTETOR.UI;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.UI;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR {
	[System.Serializable]
	public class TaskGameEvent_UICloseMenu : TaskGameEvent_Base<EDBTaskGameEvent_UICloseMenu> {
		public UIMenu Menu;

		protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog) {
		}
	}

	[System.Serializable]
	public struct EDBTaskGameEvent_UICloseMenu : IEDBTaskGameEvent_Base {
		public bool KeepRunningIfComplete => false;

		[field: SerializeField]
		[CreateProperty]
		public int IdxInGraph { get; set; }

		[CreateProperty]
		public float UpdateTimer { get; set; }

		[field: SerializeField]
		[CreateProperty]
		public int DefinitionUID { get; set; }

		public bool Triggered { get; set; }

		[field: SerializeField]
		public TransitionBlittable TransitionWhenTrue { get; set; }
	}

	public class ESExecuteTaskGameEvent_UICloseMenu : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_UICloseMenu, TaskGameEvent_UICloseMenu> {
		private UIMenu _menu;
		private bool _eventHit = false;

		protected override void UpdateAll() {

		}

		protected override void RegisterEvents(GameEvents gameEvents) {
			gameEvents.UI.AddListener<UIEvents.CloseMenu>(OnMenuClosed);
		}

		protected override void UnregisterEvents(GameEvents gameEvents) {
			gameEvents.UI.RemoveListener<UIEvents.CloseMenu>(OnMenuClosed);
		}

		protected void Start(Entity graphEntity, [In] ref EDBTaskGameEvent_UICloseMenu task, ref EDBControlTask control) {
			_menu = task.GetDefinition<TaskGameEvent_UICloseMenu>(graphEntity).Menu;
			// Clears any hit left from an earlier menu close, so a stale event cannot trigger this
			// run.
			_eventHit = false;
		}


		protected override void Tick(Entity graphEntity, ref EDBTaskGameEvent_UICloseMenu task, ref EDBControlTask control, ref TransitionBlittable transition) {
			// Triggered is only ever set to true here, and a false flag leaves it unchanged.
			if(_eventHit) {
				task.Triggered = true;
			}
		}
		/// <summary>
		/// Determine if the menu being closed is the same menu this task was
		/// watching for, and the event can be recorded for execution.
		/// </summary>
		private void OnMenuClosed(JALTETOR.UIEvents.CloseMenu e) {
			// GetMenuEnum converts the event's menu into a value that can be compared with the
			// cached UIMenu, so only the watched menu counts.
			if (this._menu == UIMenuUtils.GetMenuEnum(e.Menu)) {
				_eventHit = true;
			}
		}
	}
}
