/*
 * Wraps the array of saved settings that belong to one event.
 */
namespace JALTETOR
{
    public class CampusEventSettingsSaveData
    {
        public CampusEventSettingSaveData[] Settings;
    }
}
