/*
 * Matches a blackboard comparison between a source graph and a target graph, either by variable
 * name or by an int hash. Both overloads return false for every input.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    public static class CompareBlackboardLogic
    {
        public static bool Match(string variableName, SCompareBlackboard compare, Entity sourceGraph, Entity targetGraph)
        {
            return false;
        }

        public static bool Match(int variableHash, SCompareBlackboard compare, Entity sourceGraph, Entity targetGraph)
        {
            return false;
        }
    }
}
