using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Links a game object to the managed entity it shows.
/// </summary>
public class EntityComponent : MonoBehaviour
{
	public ManagedEntity Entity;
}
