namespace JALTETOR
{
    /// <summary> Work queued by the UI to run once the frame has been rendered. </summary>
    public static class OnFrameRendered
    {
        /// <summary> Runs the work queued for the current context; nothing queues any. </summary>
        public static void DispatchForContext()
        {
        }
    }
}
