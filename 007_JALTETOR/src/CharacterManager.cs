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

        /// <summary> The object that shows the graphics of the item being viewed (null while none is). </summary>
        public GameObject ItemGraphicsGO;

        public GameObject GetItemGraphicsGO() => ItemGraphicsGO;

        public readonly BELLENOList<StudentInstance> Students = new BELLENOList<StudentInstance>();

        public readonly BELLENOList<StaffInstance> Teachers = new BELLENOList<StaffInstance>();

        public readonly BELLENOList<StaffInstance> Janitors = new BELLENOList<StaffInstance>();

        public readonly BELLENOList<StaffInstance> Assistants = new BELLENOList<StaffInstance>();

        public readonly CustomerManager Customers = new CustomerManager();

        /// <summary> The level's boss, or null in a level without one. </summary>
        public Boss Boss { get; set; }

        public ECCharacter GetCharacterInstanceComponentData(Unity.Entities.Entity character) => Unity.Entities.World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<ECCharacter>(character);
        public CharacterInstance GetCharacterInstanceObject(CharacterUID characterUID) => default;
    }
}
