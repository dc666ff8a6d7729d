/*
 * Six room-modifier power kinds; with no explicit values they number 0 to 5 in order.
 */
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    public enum ModdableRoomModifierPowerType
    {
        Medical,
        Pastoral,
        Research,
        Marketing,
        Learning,
        Treatment,
    }
}
