using System;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [Serializable]
    public class GroupDefinition
    {
        // Name of the group, as a localisation term.
        public string Name;

        // Identifies the group definition in logs.
        public int UID;

        //Maximum number of nodes allowed in this sub group
        public int MaxParticipants;
    
        //The graph definition for the logic that determines the state of the participants.
        public GraphDefinition ParticipantsGraph;
    
        //The graph logic that is repeatedly run during the Group. 
        public GraphDefinition Graph;
    
        /// <summary>
        /// Lower participant threshold for running Graph, paired with the MaxParticipants cap.
        /// </summary>
        public int MinParticipantsToRunGraph;

        // The actors currently in the group, in joining order.
        [NonSerialized]
        public System.Collections.Generic.List<Actor> Participants = new System.Collections.Generic.List<Actor>();
    }
}
