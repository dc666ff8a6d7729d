using System;
using BELLENO.Core;
using BELLENO.Core.Utils;

namespace JALTETOR
{
    /// <summary>
    /// The online backend's clock, as an offset from the local one; registered as the one
    /// BackendTime while it lives.
    /// </summary>
    public class BackendTime : MustCallDestroy
    {
        public TimeSpan Offset { get; set; }

        public DateTime UtcNow => DateTime.UtcNow + Offset;

        public BackendTime()
        {
            Singleton.Set(this);
        }

        public override void Destroy()
        {
            if (Singleton.Get<BackendTime>() == this)
                Singleton.Set<BackendTime>(null);
        }
    }
}
