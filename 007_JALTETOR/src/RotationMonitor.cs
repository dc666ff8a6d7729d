namespace JALTETOR
{
    /// <summary>
    /// A debug hook the nav path reports its final heading to; nothing is monitored in this build.
    /// </summary>
    public static class RotationMonitor
    {
        public static void MonitorNavPathAngle(float angle)
        {
        }
    }
}
