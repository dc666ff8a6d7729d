using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Game system that gathers the level's conveyor belts when it wakes.
    /// </summary>
    public class ConveyorBeltGameSystemBase : MonoBehaviour
    {
        public bool Awoken { get; private set; }

        public void Awake() => Awoken = true;
    }
}
