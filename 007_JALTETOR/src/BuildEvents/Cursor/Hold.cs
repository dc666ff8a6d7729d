/*
 * An IGameEvent payload pairing a selected managed entity with a float Progress value.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Entities;

namespace JALTETOR.BuildEvents.Cursor
{
    public class Hold : IGameEvent
    {
        public ManagedEntity Selected;

        public float Progress;
    }
}
