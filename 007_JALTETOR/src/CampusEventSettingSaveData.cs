/*
 * A saved event setting, holding only an integer ID.
 */
namespace JALTETOR
{
    public class CampusEventSettingSaveData
    {
        public int ID;
    }
}
