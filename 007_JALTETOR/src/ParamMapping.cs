using BeauUtil;
using BeauUtil.Debugger;
using System;
using System.Diagnostics;
using BELLENO.Core.Animation;
using BeauUtil.Variants;
using JALTETOR.Localisation;
using BELLENO.Core.Utility;
using UnityEngine;
using UnityEngine.AI;
using Debug = UnityEngine.Debug;

namespace JALTETOR
{
    /// <summary>
    /// Pairs a shader property name with an animator parameter name so a value can be copied from
    /// one to the other.
    /// </summary>
    [Serializable]
    public class ParamMapping
    {
        public string ShaderSide;
        public string AnimatorSide;
    }
}
