using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Finds the parts of a character's model: the root bone of its ragdoll.
/// </summary>
public class CharacterModelHunter : MonoBehaviour
{
    public Transform RagdollRootBone;
}
