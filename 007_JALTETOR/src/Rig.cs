using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Sockets and bones of a character model.
/// </summary>
public class Rig : MonoBehaviour
{
	// Fields
	public Transform HeadSocket; // 0x18
	public Transform HipsSocket; // 0x20
	public Transform[] EyeLidTop; // 0x28
	public Transform[] EyeLidBtm; // 0x30
	public Transform[] Bones; // 0x38
	/// <summary>
	/// Names that go with the entries of Bones, read at the same index.
	/// </summary>
	public string[] BoneNames; // 0x40
}
