using System;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// An int variable worked out as one int's fixed value divided by another's (whole-number division).
    /// </summary>
    [Serializable]
    public class Division : StaticInt
    {
        [SerializeReference] public IInt Dividend;
        [SerializeReference] public IInt Divisor;

        public override int Get() => Dividend.GetBlittable().StaticValue / Divisor.GetBlittable().StaticValue;
    }
}
