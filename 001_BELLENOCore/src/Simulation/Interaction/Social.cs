using Unity.Entities;

namespace BELLENO.Core.Simulation.Interaction
{
    /// <summary>
    /// A character's place in a social group.
    /// </summary>
    public struct Social : IComponentData
    {
        public struct Model
        {
            public Entity SocialGroupEntity;
            public BELLENO.Core.GOOSE.GroupDefinition SocialGroupDefinition;
            public JALTETOR.SocialGroup Members;
        }

        public Model GroupModel;

        /// <summary>
        /// Called before a character's Social is removed: the character leaves its group.
        /// </summary>
        public static void OnRemoving(Entity character, Social social, Unity.Entities.EntityManager entityManager)
        {
            social.GroupModel.Members?.Remove(character);
        }
    }
}
