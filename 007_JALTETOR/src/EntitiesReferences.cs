using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The system that holds the entity queries jobs read (CharacterInstance.GetNavigablePosition).
    /// </summary>
    public partial class EntitiesReferences : SystemBase
    {
        protected override void OnUpdate()
        {
        }
    }
}
