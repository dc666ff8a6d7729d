/*
 * Game system that holds a traits configuration and derives from MustCallDestroy.
 */
using JetBrains.Annotations;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
    public class CharacterTraitsManager : MustCallDestroy, IGameSystem
    {
#pragma warning disable 649

        /// <summary>
        /// Warning 649, for fields never assigned in code, is disabled around this field.
        /// </summary>
        private CharacterTraitsManagerConfig _config;

#pragma warning restore 649
    }
}
