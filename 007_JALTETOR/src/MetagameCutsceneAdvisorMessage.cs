/*
 * Wraps one MessageAdvisorDefinition in a ScriptableObjectWithID asset.
 */
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class MetagameCutsceneAdvisorMessage : ScriptableObjectWithID
    {
        public MessageAdvisorDefinition MessageDefinition;
    }
}
