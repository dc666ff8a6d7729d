/*
 * Adds no members; it behaves exactly like WidgetTextAndStat as a separate component type.
 */
namespace JALTETOR;

public class WidgetTextAndBGStat_PatientSuccess : WidgetTextAndStat
{
}
