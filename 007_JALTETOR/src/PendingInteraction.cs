/*
 * A queued interaction request: the character entity that asked for it, the interaction, two mode
 * flags and a snapshot of an animation parameter.
 */
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class PendingInteraction
    {
        public Entity Character; // entity which requested the interaction
        public InteractionInstance Interaction;

        public bool BookOnly;
        public bool ReadyOnly;

        public AnimIntParamBlittable.Snapshot AnimOptionalID;
    }
}
