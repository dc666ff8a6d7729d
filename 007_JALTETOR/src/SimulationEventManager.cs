namespace JALTETOR
{
    /// <summary>
    /// Runs simulation events; Ticking is set while it works through them.
    /// </summary>
    public class SimulationEventManager
    {
        public bool Ticking { get; set; }
    }
}
