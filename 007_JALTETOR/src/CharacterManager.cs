using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Keeps the characters on campus: the students and the staff of each kind.
    /// </summary>
    public class CharacterManager : MonoBehaviour
    {
        public enum VisitorListAccess
        {
            PatientOnly
        }

        public static CharacterManager _instance;

        public static CharacterManager Instance => _instance;

        public readonly BELLENOList<StudentInstance> Students = new BELLENOList<StudentInstance>();

        public readonly BELLENOList<StaffInstance> Teachers = new BELLENOList<StaffInstance>();

        public readonly BELLENOList<StaffInstance> Janitors = new BELLENOList<StaffInstance>();

        public readonly BELLENOList<StaffInstance> Assistants = new BELLENOList<StaffInstance>();

        public readonly CustomerManager Customers = new CustomerManager();

        public ECCharacter GetCharacterInstanceComponentData(Unity.Entities.Entity character) => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<ECCharacter>(character);
        public CharacterInstance GetCharacterInstanceObject(CharacterUID characterUID) => default;
    }
}
