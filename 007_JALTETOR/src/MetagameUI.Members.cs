using System;
using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.InputSystem;

namespace JALTETOR
{
	public partial class MetagameUI
	{
		[SerializeField]
		private Animator _animator;

		private bool _focus;
		private bool _visible;

		public bool Visible => _visible;

		/// <summary>
		/// Opens the metagame map; -1 for the level or objective leaves the selection as it is.
		/// </summary>
		public void OpenMap(bool immediate, int levelId, int objectiveId)
		{
			// The menu is opened first. A negative levelId skips OnLevelSelected.
			OpenMenu();
			if (levelId >= 0)
				OnLevelSelected(levelId);
		}

		/// <summary>
		/// Records the visibility without raising anything.
		/// </summary>
		private void SilentSetVisible(bool visible)
		{
			_visible = visible;
		}

		/// <summary>
		/// The game-wide state the metagame menu reads: preferences, debrief, game and flow state, events.
		/// </summary>
		public static class Service
		{
			public static readonly PrefsState Prefs = new PrefsState();
			public static readonly DebriefState Debrief = new DebriefState();
			public static readonly GameStateInfo GameState = new GameStateInfo();
			/// <summary>
			/// Unlike the other members, this field is not readonly and starts as null until
			/// something assigns it.
			/// </summary>
			public static FlowStateInfo FlowState;
			public static readonly EventRegistry Events = new EventRegistry();
		}

		public class PrefsState
		{
			public bool SkipBugStompin;
		}

		public class DebriefState
		{
			public IReadOnlyList<LevelConfig> Levels { get; private set; }
			public LevelConfig CurrentLevel { get; private set; }
			public JALTETOR.Save.SaveSystem SaveSystem { get; private set; }

			/// <summary>
			/// This stores the references it is given, replacing all three together.
			/// </summary>
			public void Setup(IReadOnlyList<LevelConfig> levels, LevelConfig currentLevel, JALTETOR.Save.SaveSystem saveSystem)
			{
				Levels = levels;
				CurrentLevel = currentLevel;
				SaveSystem = saveSystem;
			}
		}

		public class GameStateInfo
		{
			public bool IsIngame;
			public bool IsLoading;
		}

		public class FlowStateInfo
		{
			public bool InteractionBlocked;
		}

		/// <summary>
		/// Handlers by event type; Fire hands an event to the handlers of its type.
		/// </summary>
		public class EventRegistry
		{
			/// <summary>
			/// Each event type has its own list. Registering the same handler twice adds it twice,
			/// so it runs twice.
			/// </summary>
			private readonly Dictionary<Type, List<Delegate>> _handlers = new Dictionary<Type, List<Delegate>>();

			public void Register<T>(Action<T> handler) => Add(typeof(T), handler);

			public void Register<T>(Action<IHUDElement> handler) => Add(typeof(T), handler);

			public void Unregister<T>(Action<IHUDElement> handler)
			{
				// List.Remove takes out only the first equal delegate. An unknown type or handler
				// does nothing.
				if (_handlers.TryGetValue(typeof(T), out var list))
					list.Remove(handler);
			}

			public void Fire<T>(T e)
			{
				if (!_handlers.TryGetValue(typeof(T), out var list))
					return;
				// The loop runs over a copy, so handlers may register or unregister during Fire.
				// Such changes take effect from the next Fire.
				foreach (var handler in list.ToArray())
				{
					// Only handlers that are an Action<T> are called. Other delegates listed under
					// T are passed over.
					if (handler is Action<T> action)
						action(e);
				}
			}

			private void Add(Type type, Delegate handler)
			{
				if (!_handlers.TryGetValue(type, out var list))
					_handlers[type] = list = new List<Delegate>();
				list.Add(handler);
			}
		}

		public static class Callbacks
		{
			public class CharModMenuOpen
			{
			}

			public class IngameUIFocusChanged
			{
			}
		}

		/// <summary>
		/// The menus open on each layer, opened and closed on request.
		/// </summary>
		public class MenuSwitcher
		{
			public enum Layer
			{
				Metagame
			}

			public enum RequestType
			{
				FocusOpen,
				FocusClose
			}

			public static MenuSwitcher Instance { get; } = new MenuSwitcher();

			private readonly Dictionary<Layer, MenuBase> _menus = new Dictionary<Layer, MenuBase>();

			public bool HasMenu(Layer layer) => _menus.ContainsKey(layer);

			public void RequestMenu(MenuBase menu, Layer layer, RequestType request)
			{
				// FocusOpen with a null menu does nothing. FocusClose on a layer with no recorded
				// menu also does nothing.
				if (request == RequestType.FocusOpen && menu != null)
				{
					// The menu is recorded under its layer, replacing any entry already there,
					// before OpenMenu runs.
					_menus[layer] = menu;
					menu.OpenMenu();
				}
				else if (request == RequestType.FocusClose && _menus.TryGetValue(layer, out var open))
				{
					// The entry is removed before CloseMenu runs, so HasMenu is already false
					// while the menu closes.
					_menus.Remove(layer);
					open.CloseMenu();
				}
			}

			public void MenuClosed()
			{
			}
		}

		/// <summary>
		/// The full-menu input actions.
		/// </summary>
		public static class Actions
		{
			public static readonly MenuFullActions MenuFull = new MenuFullActions();

			public class MenuFullActions
			{
				public readonly InputAction Back = new InputAction("Back");
				public readonly InputAction InfoPopouts = new InputAction("InfoPopouts");
				public readonly InputAction MetagameMenu = new InputAction("MetagameMenu");
			}
		}

		/// <summary>
		/// The rewards popup's answers: accept, cancel, closed, or a reward choice below them.
		/// </summary>
		public static class RewardsPopup
		{
			public const int PopupAcceptResponse = 0;
			public const int PopupCancelResponse = -1;
			public const int PopupClosedResponse = -2;

			public static event Func<int, bool> OnResponseMade;

			/// <summary>
			/// This returns false when no one listens. With several listeners, only the last
			/// listener's result is returned.
			/// </summary>
			public static bool Respond(int response) => OnResponseMade?.Invoke(response) ?? false;
		}

		public class CoopUI : MonoBehaviour
		{
			public static CoopUI Instance { get; private set; }

			/// <summary>
			/// Non-essential UI counts as shown until ManageNonEssentialUI says otherwise.
			/// </summary>
			public bool NonEssentialUIShown { get; private set; } = true;

			/// <summary>
			/// Each Awake overwrites Instance, so the CoopUI that woke most recently wins.
			/// </summary>
			private void Awake() => Instance = this;

			public void ManageNonEssentialUI(bool show) => NonEssentialUIShown = show;
		}

		public static class ReloadItems
		{
			public enum Selectable
			{
				vk83_vpp__tweaks__mult_scopes,
				VPP,
				weapons__male_manos_knife_01,
				Assets_Art_Entities_Weapons_vk91_MaladaptiveEvolution,
				tactical_flashbang,
				tactical_impact_nade,
				Back_Pack_heavy,
				Back_Pack_adapted,
				Assets_Art_Entities_Weapons_vk83_vpp_tweaks_mult_scopes,
				GenerationalBatteries,
				WatchYourBack,
				WreckedMirror,
				CoolShield,
				ReBalance,
				Mobilised,
				Advisor,
				ACTIONCAM2016
			}
		}

		/// <summary>
		/// The rewards unlocked so far.
		/// </summary>
		public class ProgressionUnlocks
		{
			public class Unlock
			{
				private readonly ProgressionUnlocks _owner;
				private readonly ReloadItems.Selectable _item;

				public Unlock(ProgressionUnlocks owner, ReloadItems.Selectable item)
				{
					_owner = owner;
					_item = item;
				}

				/// <summary>
				/// The shared set is read at every call, so an Unlock created earlier still
				/// reflects later unlocks.
				/// </summary>
				public bool IsUnlocked => _owner._unlocked.Contains(_item);
			}

			public static ProgressionUnlocks Instance { get; } = new ProgressionUnlocks();

			private readonly HashSet<ReloadItems.Selectable> _unlocked = new HashSet<ReloadItems.Selectable>();

			/// <summary>
			/// Each access builds a new Unlock. All of them read the same set.
			/// </summary>
			public Unlock GenerationalBatteries => new Unlock(this, ReloadItems.Selectable.GenerationalBatteries);
			public Unlock WatchYourBack => new Unlock(this, ReloadItems.Selectable.WatchYourBack);
			public Unlock WreckedMirror => new Unlock(this, ReloadItems.Selectable.WreckedMirror);
			public Unlock CoolShield => new Unlock(this, ReloadItems.Selectable.CoolShield);
			public Unlock ReBalance => new Unlock(this, ReloadItems.Selectable.ReBalance);
			public Unlock Mobilised => new Unlock(this, ReloadItems.Selectable.Mobilised);

			public void UnlockReward(ReloadItems.Selectable reward, bool save, bool notify, bool force)
			{
				// This is a set, so unlocking the same reward twice has no further effect.
				_unlocked.Add(reward);
			}
		}
	}
}
