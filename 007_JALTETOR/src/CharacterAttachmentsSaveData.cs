/*
 * Saves a character's attachments as an array of integer prop IDs.
 */
namespace JALTETOR
{
	public struct CharacterAttachmentsSaveData
	{
            public int[] PropIDs;
	}
}
