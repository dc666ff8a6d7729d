/*
 * Serializable pair that links a shader property name to an animator parameter name.
 */
using System;
using System.Diagnostics;
using BELLENO.Core.Animation;
using UnityEngine;
using UnityEngine.AI;
using Debug = UnityEngine.Debug;

namespace JALTETOR
{
    [Serializable]
    public class ParamMapping
    {
        public string ShaderSide;
        public string AnimatorSide;
    }
}
