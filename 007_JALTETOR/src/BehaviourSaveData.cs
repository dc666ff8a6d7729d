/*
 * Save record pairing a behaviour ID and its container ID with a cooldown.
 */
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Game;
using UnityEngine;

namespace JALTETOR;

public struct BehaviourSaveData
{
	public int ID;

	public int ContainerID;

	public float Cooldown;
}
