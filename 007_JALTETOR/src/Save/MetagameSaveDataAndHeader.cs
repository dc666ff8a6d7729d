/*
 * Pairs metagame save data with its header in one reference-type object.
 */
namespace JALTETOR.Save
{
    public class MetagameSaveDataAndHeader
    {
        public MetagameSaveData MetagameSaveData;
        public MetagameSaveHeader MetagameSaveHeader;
    }
}
