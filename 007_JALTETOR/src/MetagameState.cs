/*
 * Base state-machine State carrying protected Metagame and GameModeCareer references for
 * subclasses.
 */
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.StateMachine;

namespace JALTETOR
{
    public class MetagameState : State
    {
        protected Metagame Metagame;
        protected GameModeCareer GameModeCareer;
    }
}
