using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The running game: its roots in the scene, its simulation, and which role this process plays.
/// </summary>
public class Game : MonoBehaviour
{
	public static Game Instance { get; private set; }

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

	private void Awake() => Instance = this;

	private void OnApplicationQuit() => QuittingState = true;

	public static string NameOf(Entity entity) => entity.GetName();
}
