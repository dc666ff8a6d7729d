/*
 * Constructs the lighting map from its shared services and hooks it to the game's build events:
 * room opening, closing, removal and visual rebuilds; floor area child changes, moves, cancelled
 * moves and destruction; build completion and cancellation; and lighting changes. Each subscribed
 * handler is a method of this class.
 */
using System;
using JALTETOR.BuildEvents.Build;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.Room;
using BELLENO.Core;

namespace JALTETOR
{
	/// <summary>
	/// The construction of the lighting map (LightingRig.BuildLightingMap), which LightingMap.cs
	/// does not declare: it keeps its services and listens to the build events that Destroy stops
	/// listening to.
	/// </summary>
	public partial class LightingMap
	{
		public LightingMap(GameEvents gameEvents, CampusState campusState, LightingConfig lightingConfig, WorldTextureMap worldTextureMap)
		{
			// The four services are stored before any listener is added, so a handler that runs
			// once subscribed finds them already set.
			this._gameEvents = gameEvents;
			this._campusState = campusState;
			this._lightingConfig = lightingConfig;
			this._worldTextureMap = worldTextureMap;
			this._gameEvents.AddListener<Open>(new Action<Open>(this.OnRoomOpened));
			this._gameEvents.AddListener<Close>(new Action<Close>(this.OnRoomClosed));
			// Removed, Moved, Destroyed and RebuildVisual are written with their namespace, which
			// makes explicit whether the Room or the FloorArea event is meant.
			this._gameEvents.AddListener<JALTETOR.BuildEvents.Build.Room.Removed>(new Action<JALTETOR.BuildEvents.Build.Room.Removed>(this.OnRoomRemoved));
			this._gameEvents.AddListener<ChildAreaAdded>(new Action<ChildAreaAdded>(this.OnChildAreaAdded));
			this._gameEvents.AddListener<ChildAreaRemoved>(new Action<ChildAreaRemoved>(this.OnChildAreaRemoved));
			this._gameEvents.AddListener<BuildEvents.Build.FloorArea.Moved>(new Action<BuildEvents.Build.FloorArea.Moved>(this.OnFloorAreaMoved));
			this._gameEvents.AddListener<BeingMoved>(new Action<BeingMoved>(this.OnFloorAreaBeingMoved));
			this._gameEvents.AddListener<MoveCancelled>(new Action<MoveCancelled>(this.OnMoveCancelled));
			this._gameEvents.AddListener<CompleteBuild>(new Action<CompleteBuild>(this.OnCompleteBuild));
			this._gameEvents.AddListener<CancelBuild>(new Action<CancelBuild>(this.OnCancelBuild));
			this._gameEvents.AddListener<BuildEvents.Build.FloorArea.Destroyed>(new Action<BuildEvents.Build.FloorArea.Destroyed>(this.OnFloorAreaDestroyed));
			this._gameEvents.AddListener<JALTETOR.BuildEvents.Build.Room.RebuildVisual>(new Action<JALTETOR.BuildEvents.Build.Room.RebuildVisual>(this.OnRebuildVisual));
			this._gameEvents.AddListener<LightingChanged>(new Action<LightingChanged>(this.OnLightingChanged));
		}

		/// <summary>
		/// The lighting environment in force where the camera looks; -1 for none.
		/// </summary>
		public int ActiveLightingEnvironmentID { get; private set; } = -1;
	}
}
