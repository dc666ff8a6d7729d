/*
 * Component holding a serialisable group of camera panning values: an average pan speed in m/s and
 * a minimum pan duration in seconds.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public class MetagameCutsceneOverrides : MonoBehaviour
    {
        public Overrides CutsceneOverrides;

        [Serializable]
        public class Overrides
        {
            [Tooltip("The average panning speed of the camera in m/s")]
            public float AveragePanSpeed;

            [Tooltip("The minimum panning duration of the camera in seconds")]
            public float MinPanDuration;
        }
    }
}
