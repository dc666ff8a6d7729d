namespace JALTETOR
{
    /// <summary> The main causes of a staff member's job satisfaction. </summary>
    public enum StaffSatisfactionMajor
    {
        Contentment,
        Comfort,
        Pay,
        Wage,
        Training,
        Transienttemperature,
    }
}
