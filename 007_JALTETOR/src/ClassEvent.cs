/*
 * Game event carrying an academic activity and an event string.
 */
using System;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    public class ClassEvent : IGameEvent
    {
        public AcademicActivityInstance Activity;
        public String Event;
    }

}
