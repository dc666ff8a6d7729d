/*
 * A Buff subtype for illness treatment power that declares no members of its own.
 */
namespace JALTETOR
{
    public class BuffIllnessTreatmentPower : Buff
    {
    }
}
