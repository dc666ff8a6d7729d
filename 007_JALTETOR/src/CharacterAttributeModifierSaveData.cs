/*
 * Save entry for an attribute modifier: a time, a container ID, a name and an integer value.
 */
namespace JALTETOR
{
	public struct CharacterAttributeModifierSaveData
	{
            public float Time;
            public int   ContainerID;
            public string name;
            public int   value;
    }
}
