/*
 * Saved pair of world positions, A and B, for a procedural builder.
 */
using UnityEngine;

namespace JALTETOR
{
	public struct ProceduralBuilderSaveData
	{
    public Vector3 WorldPositionA;
    public Vector3 WorldPositionB;
	}
}
