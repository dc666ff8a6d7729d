/*
 * Defines inbox messages about treatment rooms: the definition stamps each new message with the
 * current UTC time, a link back to itself and an optional response callback. A message relates to
 * an entity only when that entity is in its Patients set.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.Networking;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using Unity.Collections;
using Unity.Entities;

namespace JALTETOR
{
    public class TreatmentRoomMessageDefinition : MessageInboxDefinition
    {
        /// <summary>
        /// [Optional] lets callers leave out the callback, which then arrives as null.
        /// </summary>
        public TreatmentRoomMessage CreateMessage([Optional] Func<int, bool> response)
        {
            TreatmentRoomMessage message = new TreatmentRoomMessage();
            message.CreationUtcTimeStamp = DateTime.UtcNow;
            message.defn = this;
            message.response = response;
            return message;
        }
    }

    public class TreatmentRoomMessage : MessageInbox
    {
        /// <summary>
        /// Starts empty, so RelatesTo returns false until patients are added.
        /// </summary>
        public HashSet<Entity> Patients = new HashSet<Entity>();

        public DateTime CreationUtcTimeStamp;

        /// <summary>
        /// There is no $ prefix, so {charactername} stays a literal placeholder in the title.
        /// </summary>
        public override string Title => "MESSAGE_ROOMTREATING {charactername}";

        public override EInboxMessageType MessageType => EInboxMessageType.Default;

        public override bool RelatesTo(Entity entity)
        {
            return Patients.Contains(entity);
        }
    }
}
