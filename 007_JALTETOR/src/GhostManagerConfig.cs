/*
 * Serialised asset of ghost limits and capture settings. It holds caps on the ghost count and on
 * janitor ecto charges, integer job and activity values for capturing, and the rewards given on
 * capture.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200093D")]
public class GhostManagerConfig : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002432")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public int MaxGhosts;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002433")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x24")]
	public int MaxJanitorEctoCharges;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002434")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public int CaptureJob;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002435")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
	public int CaptureActivity;

	/// <summary>
	/// SerializeReference lets Unity store each entry as its own concrete IReward type, so reward
	/// kinds can be mixed in one array. Entries may be null.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002436")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
	[global::UnityEngine.SerializeReference]
	public global::JALTETOR.IReward[] CaptureRewards;
}
