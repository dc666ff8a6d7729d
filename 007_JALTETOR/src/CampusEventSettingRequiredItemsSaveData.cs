/*
 * Save data holding one array of boolean flags for the required-items setting.
 */
using CalviZa;
namespace JALTETOR
{
    public class CampusEventSettingRequiredItemsSaveData : CampusEventSettingSaveData
    {
        public bool[] Valid;
    }
}
