/*
 * Save record for a boss, keyed by visitor ID, that stores current and initial hit points.
 */
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR;

public struct BossSaveData
{
	public int VisitorID;

	public float HitPoints;

	public float InitialHitPoints;
}
