using System;

namespace JALTETOR
{
    /// <summary>
    /// A background worker thread that runs one body; the body can wait on it with Sleep and
    /// mark it done with EndThread.
    /// </summary>
    public class Thread
    {
        private readonly System.Threading.Thread _thread;

        public bool Ended { get; private set; }

        public Thread(Action body)
        {
            _thread = new System.Threading.Thread(() => body()) { IsBackground = true };
        }

        public void Start()
        {
            _thread.Start();
        }

        /// <summary>Waits for the given number of seconds.</summary>
        public void Sleep(float seconds)
        {
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
        }

        public void EndThread()
        {
            Ended = true;
        }
    }
}
