/*
 * Serializable string constant: Value is stored directly, while Name is looked up from _uid on
 * each read.
 */
using System;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace BELLENO.Core.GOOSE
{
    [Serializable]
    public class ConstString : IConst
    {
        [SerializeField]
        int _uid;
        public string Name { get {
            return GOOSE.GetPredefinedConstName(_uid); } }
        
        public string Value;
    }
}
