using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The running game: its roots in the scene, its simulation, and which role this process plays.
/// </summary>
public partial class Game : MonoBehaviour
{
	public static Game Instance { get; private set; }

	/// <summary>
	/// The game's menu manager.
	/// </summary>
	public UIManager UiManager => UIManager.Instance;

	/// <summary>
	/// The game's logger.
	/// </summary>
	public static BELLENO.Core.Logging.Logger Logs => BELLENO.Core.Logging.Logger.DefaultInstance;

	public static bool IsClient { get; set; }
	public static bool IsWorker { get; set; }
	public static bool IsRouteRunner { get; set; }
	public static bool QuittingState { get; set; }
	public static Entity? CurrentCharacterInGame { get; set; }

	public bool IsLoadingBuilderLevel { get; set; }
	public EGameMode LoadedGameMode { get; set; }
	public GameObject RunsContent { get; set; }
	public GameObject RunsSharedVisuals { get; set; }
	public SimulationManager SimulationManager { get; } = new SimulationManager();
	public InboxManager InboxManager { get; } = new InboxManager();

	/// <summary>
	/// The world the simulation's entities live in, and the managers the systems reach through the game.
	/// </summary>
	public World EntityWorld => World.DefaultGameObjectInjectionWorld;
	public ClubManager ClubManager => ClubManager.Instance;
	public CharacterManager Characters => CharacterManager.Instance;
	public CampusState Rooms => CampusState.Get();
	public ActivityOwnerTable ActivityOwners => ActivityDatabase.Instance.ByOwner;

	/// <summary>
	/// True while no level's game is loaded, i.e. in the menus.
	/// </summary>
	public static bool IsMainMenu => Instance == null;

	/// <summary>
	/// True while the loaded level is played rather than edited or built.
	/// </summary>
	public bool IsGameWorldMode() => LoadedGameMode != EGameMode.Edit && LoadedGameMode != EGameMode.Create;

	private void Awake() => Instance = this;

	private void OnApplicationQuit() => QuittingState = true;

	public static string NameOf(Entity entity) => entity.GetName();
}
