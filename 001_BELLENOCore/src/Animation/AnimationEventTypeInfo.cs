using System;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.Animation
{
    public class AnimationEventTypeInfo
    {
        public string       FunctionName; //The name of the custom function to execute instead bound by MonoBehaviours
        public string       StringParam; // Additional parameter for string data
        /// <summary>
        /// Each Has flag marks one parameter kind; StringParam holds the string data.
        /// </summary>
        public bool         HasString;
        public bool         HasInt;

        public bool         HasFloat;

        public bool         HasObject;

        public Type         ObjectType; //The parameter type to pass in

        /// <summary>
        /// What the event does, a function that describes one event for a listener, the strings
        /// the event may carry, and the group it is listed under.
        /// </summary>
        public string       Description;
        public Delegate     Describe;
        public string[]     StringOptions;
        public Enum         EventType;

        public AnimationEventTypeInfo()
        {
        }

        public AnimationEventTypeInfo(string functionName, string description, Delegate describe, Type objectType, string[] stringOptions, Enum eventType)
        {
            FunctionName = functionName;
            Description = description;
            Describe = describe;
            ObjectType = objectType;
            HasObject = objectType != null;
            StringOptions = stringOptions;
            HasString = stringOptions != null;
            EventType = eventType;
        }
    }
}
