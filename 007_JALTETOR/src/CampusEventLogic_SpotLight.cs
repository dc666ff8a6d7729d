/*
 * Describes a spot light tied to a campus event. The serializable fields hold a parent number,
 * colour, intensity, spot and inner spot angles, range and a socket name. Create and
 * CreateFromSave are the entry points that hand back a private Logic object, which keeps the
 * definition and the UnityEngine.Light it manages.
 */
namespace JALTETOR;

[System.Serializable]
public class CampusEventLogic_SpotLight : CampusEventLogicDefinition
{
	public int Parent;

	public UnityEngine.Color Color;

	public float Intensity;

	public float SpotAngle;

	public float InnerSpotAngle;

	public float Range;

	public string SocketName;

	/// <summary>
	/// Runtime side of the spot light. Only this nested class has a Light field, so the outer
	/// definition stays plain serializable data.
	/// </summary>
	private class Logic : CampusEventLogic
	{
			private CampusEventLogic_SpotLight _definition;

			private UnityEngine.Light _light;

			public override int ID => default;

			public override CampusEventLogicDefinition Definition => default;

			public override void Start()
		{
		}

			private void CreateLight()
		{
		}

			public override CampusEventLogicSaveData CreateSaveData()
		{
			return default;
		}

			public override void PostRestoreSave()
		{
		}

			/// <summary>
			/// Static helper that reports a position and a rotation through out parameters, given a
			/// prop number, a socket name and a room.
			/// </summary>
			private static void CalculateSpawnLocation(int prop, string socketName, RoomInstance room, out UnityEngine.Vector3 position, out UnityEngine.Quaternion rotation)
		{
			position = default;
			rotation = default;
		}

			public override void End(bool cancelled)
		{
		}

			public override void Destroy()
		{
		}

			private void DestroyLighting()
		{
		}
	}

	public override CampusEventLogic Create(CampusEventInstance campusEvent)
	{
		return default;
	}

	public override CampusEventLogic CreateFromSave(CampusEventInstance campusEvent, CampusEventLogicSaveData saveData, BELLENO.Core.ManagedEntityDictionary entities)
	{
		return default;
	}

	public override CampusEventLogicDynamicData CreateDynamicData()
	{
		return default;
	}

	public CampusEventLogic_SpotLight()
	{
	}
}
