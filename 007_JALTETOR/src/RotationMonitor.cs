namespace JALTETOR
{
    /// <summary>
    /// A debug hook the nav path reports its final heading to; it records nothing.
    /// </summary>
    public static class RotationMonitor
    {
        public static void MonitorNavPathAngle(float angle)
        {
        }
    }
}
