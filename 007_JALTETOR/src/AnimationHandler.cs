using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Plays a character's animation states.
/// </summary>
public class AnimationHandler : MonoBehaviour
{
    public CharactorStates State { get; private set; }

    public void UpdateStateImmediate(CharactorStates state) => State = state;
}
