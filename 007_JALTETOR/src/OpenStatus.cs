using FMODUnity;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Game;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Scene = UnityEngine.SceneManagement.Scene;

namespace JALTETOR
{
    /// <summary>
    /// Cycles Idle, Opening, Open, Closing; Opening and Closing are transitions, so code checking
    /// for a settled state must treat them separately from Open and Idle.
    /// </summary>
    public enum OpenStatus
    {
        /// <summary>
        /// The open and close status is currently idle.
        /// </summary>
        Idle,

        /// <summary>
        /// The transition into opening is in progress.
        /// </summary>
        Opening,

        /// <summary>
        /// The construct is now open.
        /// </summary>
        Open,

        /// <summary>
        /// The transition into closing is in progress.
        /// </summary>
        Closing
    }
}
