namespace JALTETOR
{
    public class TreatmentRoomScoringDebugInfoItem
    {
    }
}
