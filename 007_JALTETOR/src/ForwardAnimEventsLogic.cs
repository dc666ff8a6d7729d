/*
 * Per-tick entry point for forwarding anim events from a graph to recipient nodes. It takes a
 * reusable recipients cache by reference and returns without changing any argument.
 */
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    public static class ForwardAnimEventsLogic
    {
        public static void Tick(Entity graphEntity, ECGraph ecGraph, in ForwardAnimEvents task, ref BELLENOList<Node> recipientsCache)
        {
        }
    }
}
