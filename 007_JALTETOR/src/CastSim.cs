namespace JALTETOR
{
    /// <summary>
    /// The cast simulation: keeps which view it shows.
    /// </summary>
    public class CastSim
    {
        public CastSimState State { get; private set; }

        public void SetCastSimState(CastSimState state)
        {
            State = state;
        }
    }
}
