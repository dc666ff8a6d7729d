using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The visual of a grab point that changes an item's material: shows the material change it stands for.
/// </summary>
public class MaterialChangeGrabPointVisual : MonoBehaviour
{
	public string MaterialChangeKey { get; private set; }

	public void Init(string materialChangeKey) => MaterialChangeKey = materialChangeKey;
}
