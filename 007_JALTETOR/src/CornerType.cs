/*
 * Corner kinds; Max comes last with implicit value 3.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public enum CornerType
    {
        None,
        Inner,
        Outer,
        Max
    }
}
