/*
 * A serializable Unity entry that pairs a budget stat with an icon, an integer weight and a float
 * maximum value. SerializeReference lets the interface-typed stat hold any concrete
 * implementation.
 */
namespace JALTETOR
{
    using UnityEngine;
    
    [System.Serializable]
    public class ChallengeBudgetEntry
    {
        [SerializeReference]
        public IBudgetStat Stat;
        public Sprite      Icon;
        public int         Weight;
        public float       MaxValue;
    }
}
