using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level generation of a map: which generation it manages, and whether its level logic has been validated and announced.
    /// </summary>
    public class GenerationComponent : MonoBehaviour
    {
        public int ManagedGen { get; private set; }
        public bool LevelLogicIsValidated { get; private set; }
        public bool LevelAnnounced { get; private set; }

        public void ManageGen(int gen) => ManagedGen = gen;

        public void LevelLogicValidated() => LevelLogicIsValidated = true;

        public void AnnounceLevel() => LevelAnnounced = true;
    }
}
