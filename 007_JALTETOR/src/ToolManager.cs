using System.Collections.Generic;
using JALTETOR.UI;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Keeps the tools: the active one, the node tool, the stack of tool UIs, the menus they load and
	/// the entities they own.
	/// </summary>
	public class ToolManager : MonoBehaviour
	{
		public static ToolManager Instance { get; private set; }

		private readonly List<ToolUI> _uiStack = new List<ToolUI>();

		private readonly List<AsyncMenuHandle> _tools = new List<AsyncMenuHandle>();

		private readonly List<Component> _entities = new List<Component>();

		private MonoBehaviour _activeTool;

		private MonoBehaviour _nodeTool;

		private void Awake()
		{
			Instance = this;
		}

		public MonoBehaviour GetActiveTool() => _activeTool;

		public MonoBehaviour GetNodeTool() => _nodeTool;

		/// <summary>
		/// The tool UI in front, or null when none is open.
		/// </summary>
		public ToolUI GetMostFrontUI() => _uiStack.Count > 0 ? _uiStack[_uiStack.Count - 1] : null;

		public T GetTool<T>() where T : AsyncMenuHandle
		{
			foreach (AsyncMenuHandle tool in _tools)
			{
				if (tool is T found)
					return found;
			}
			return null;
		}

		public T GetEntity<T>() where T : Component
		{
			foreach (Component entity in _entities)
			{
				if (entity is T found)
					return found;
			}
			return null;
		}
	}
}
