// Stand-in for the Unity player's input devices and screen, not the real ones: typed lines stand for the mouse, the keyboard and a look at the UI.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BELLENO.Core.UI;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.UI;

namespace UnityPlayer
{
	/// <summary>
	/// The user's devices and the screen, as typed lines: "screen" prints the active UI, "click
	/// &lt;object path&gt;" clicks an object with the mouse's left button, "type &lt;object path&gt;
	/// &lt;text&gt;" types into an input field, "key &lt;key name&gt;" presses a key of the keyboard
	/// (released on the next frame, in OnFrame).
	/// </summary>
	public static class PlayerDevices
	{
		private static readonly List<KeyControl> s_pressed = new List<KeyControl>();

		/// <summary>Handles a device line; false for any other line (it is then a console command).</summary>
		public static bool TryHandle(string line)
		{
			string trimmed = line.Trim();
			int space = trimmed.IndexOf(' ');
			string verb = space < 0 ? trimmed : trimmed.Substring(0, space);
			string rest = space < 0 ? "" : trimmed.Substring(space + 1).Trim();
			switch (verb)
			{
				case "screen":
					if (rest.Length > 0) return false;
					Console.Write(Screen());
					return true;
				case "click":
					if (rest.Length == 0) return false;
					Click(rest);
					return true;
				case "type":
				{
					if (rest.Length == 0) return false;
					int split = rest.IndexOf(' ');
					TypeInto(split < 0 ? rest : rest.Substring(0, split), split < 0 ? "" : rest.Substring(split + 1));
					return true;
				}
				case "key":
					if (rest.Length == 0) return false;
					Key(rest);
					return true;
				default:
					return false;
			}
		}

		/// <summary>Releases the keys that "key" pressed on the frame before; to be called once a frame.</summary>
		public static void OnFrame()
		{
			foreach (KeyControl key in s_pressed)
				InputState.Change(key, 0f);
			s_pressed.Clear();
		}

		/// <summary>
		/// The active objects that show or take something: their path, texts, images' colours,
		/// buttons (whether they can be pressed) and input fields' values; a popup's view is marked
		/// as such.
		/// </summary>
		public static string Screen()
		{
			StringBuilder screen = new StringBuilder();
			foreach (GameObject root in Roots())
				Describe(root.transform, root.name, screen);
			if (screen.Length == 0)
				screen.AppendLine("(nothing on the screen)");
			return screen.ToString();
		}

		private static IEnumerable<GameObject> Roots() =>
			UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.parent == null).Select(t => t.gameObject);

		private static void Describe(Transform transform, string path, StringBuilder screen)
		{
			GameObject gameObject = transform.gameObject;
			if (!gameObject.activeInHierarchy)
				return;
			List<string> parts = new List<string>();
			if (gameObject.GetComponent<JALTETOR.MessagePopupUI>() != null || gameObject.GetComponent<JALTETOR.QuestionPopup>() != null)
				parts.Add("popup");
			foreach (Component component in gameObject.GetComponents<Component>())
			{
				switch (component)
				{
					case TMP_InputField field when field.isActiveAndEnabled:
						parts.Add($"input \"{field.text}\"" + (field.IsInteractable() ? "" : " (locked)"));
						break;
					case TMP_Text text when text.isActiveAndEnabled && !string.IsNullOrEmpty(text.text) && text.GetComponentInParent<TMP_InputField>() == null:
						parts.Add($"text \"{text.text}\"");
						break;
					case UINavigationFocus focus when focus.isActiveAndEnabled:
						parts.Add(focus.interactable ? "button" : "button (can't be pressed)");
						break;
					case Image image when image.isActiveAndEnabled:
						parts.Add("image #" + ColorUtility.ToHtmlStringRGBA(image.color));
						break;
					case Selectable selectable when selectable.isActiveAndEnabled && (selectable is Button || selectable is Toggle):
						parts.Add((selectable is Toggle toggle ? (toggle.isOn ? "toggle on" : "toggle off") : "button") + (selectable.IsInteractable() ? "" : " (can't be pressed)"));
						break;
				}
			}
			if (parts.Count > 0)
				screen.Append(path).Append(": ").AppendLine(string.Join("; ", parts));
			foreach (Transform child in transform)
				Describe(child, path + "/" + child.name, screen);
		}

		/// <summary>The active object at the path (its root's name, then its children's names, split by '/').</summary>
		private static GameObject Find(string path)
		{
			int slash = path.IndexOf('/');
			string rootName = slash < 0 ? path : path.Substring(0, slash);
			foreach (GameObject root in Roots())
			{
				if (root.name != rootName || !root.activeInHierarchy)
					continue;
				Transform found = slash < 0 ? root.transform : root.transform.Find(path.Substring(slash + 1));
				if (found != null && found.gameObject.activeInHierarchy)
					return found.gameObject;
			}
			Console.WriteLine($"No active object {path} (see: screen)");
			return null;
		}

		/// <summary>A left click as the event system gives it: pointer down and up on the object, then its click.</summary>
		private static void Click(string path)
		{
			GameObject target = Find(path);
			if (target == null)
				return;
			PointerEventData pointer = new PointerEventData(EventSystem.current) { button = PointerEventData.InputButton.Left };
			ExecuteEvents.ExecuteHierarchy(target, pointer, ExecuteEvents.pointerDownHandler);
			ExecuteEvents.ExecuteHierarchy(target, pointer, ExecuteEvents.pointerUpHandler);
			// The object that took the click may be destroyed by it (and then equals null): only no object at all means no click was taken.
			if (ExecuteEvents.ExecuteHierarchy(target, pointer, ExecuteEvents.pointerClickHandler) is null)
				Console.WriteLine($"{path} takes no click");
		}

		/// <summary>Selects the input field, sets its text and submits it, which ends the edit.</summary>
		private static void TypeInto(string path, string text)
		{
			GameObject target = Find(path);
			if (target == null)
				return;
			TMP_InputField field = target.GetComponentInChildren<TMP_InputField>();
			if (field == null || !field.IsInteractable())
			{
				Console.WriteLine($"{path} takes no typing");
				return;
			}
			BaseEventData data = new BaseEventData(EventSystem.current);
			if (EventSystem.current != null)
				EventSystem.current.SetSelectedGameObject(field.gameObject, data);
			else
				ExecuteEvents.Execute(field.gameObject, data, ExecuteEvents.selectHandler);
			field.text = text;
			ExecuteEvents.Execute(field.gameObject, data, ExecuteEvents.submitHandler);
		}

		private static void Key(string name)
		{
			if (!Enum.TryParse(name, true, out UnityEngine.InputSystem.Key key) || key == UnityEngine.InputSystem.Key.None)
			{
				Console.WriteLine($"No key {name}");
				return;
			}
			Keyboard keyboard = Keyboard.current ?? InputSystem.AddDevice<Keyboard>();
			KeyControl control = keyboard[key];
			InputState.Change(control, 1f);
			s_pressed.Add(control);
		}
	}
}
