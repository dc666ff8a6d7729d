/*
 * Save data carrying a single ECampusEventRepeatOption for a repeatable campus event setting.
 */
using CalviZa;
namespace JALTETOR
{
    public class CampusEventSettingRepeatableSaveData : CampusEventSettingSaveData
    {
        public ECampusEventRepeatOption Option;
    }
}
