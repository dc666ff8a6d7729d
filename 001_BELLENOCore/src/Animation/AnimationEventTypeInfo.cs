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
    }
}
