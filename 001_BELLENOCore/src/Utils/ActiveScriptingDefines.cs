using System;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public static class ActiveScriptingDefines
    {
        public static string[] Defines;
        public static string DefinesString;

        static ActiveScriptingDefines()
        {
            DefinesString = "";

#if UNITY_EDITOR
            DefinesString = DefinesString + " UNITY_EDITOR";
#endif
#if USE_FMOD_STUDIO_V2
            DefinesString = DefinesString + " USE_FMOD_STUDIO_V2";
#endif
#if USE_FACTORED_FMOD_PLATFORM
            DefinesString = DefinesString + " USE_FACTORED_FMOD_PLATFORM";
#endif
#if FMODUNITY_EDITOR_PRESENT
            DefinesString = DefinesString + " FMODUNITY_EDITOR_PRESENT";
#endif

            Defines = DefinesString.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }
}
