/*
 * Serializable authoring data for the win-chance task: an own and an opponent ComparableStat
 * joined by an Operator, an opponent reference, a SimpleCurveEvaluator, integer win and lose
 * results, a StoreTo target and win and lose event names. CreateBlittable receives an
 * EDBTaskSetByWinChance element by reference together with the graph definition.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Stat selector made of a type, qualification, attribute and club-definition fields, with
    /// GetStat returning a float for a given node entity.
    /// </summary>
    [Serializable]
    public class ComparableStat
    {
        public float GetStat(Entity nodeEntity)
        {
            return default;
        }

        public ComparableStatType StatType;

        public int Qualification;

        public EAttribute Attribute;

        public int ClubDefinition;
    }

    [Serializable]
    public class TaskSetByWinChanceDefinition : TaskDefinition<EDBTaskSetByWinChance>
    {
        public override void CreateBlittable(ref EDBTaskSetByWinChance element, GraphDefinition graph)
        {
        }

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }

        public override List<StaticString> GetEvents()
        {
            return default;
        }

        public ComparableStat MyStat;

        public Operator StatOperator;

        [SerializeReference]
        public DynamicEntity Opponent;

        public ComparableStat OpponentStat;

        public SimpleCurveEvaluator ChancesOfWinning;

        /// <summary>
        /// Unity serializes an interface-typed field like this only through SerializeReference.
        /// </summary>
        [SerializeReference]
        public IInt LoseResult;

        [SerializeReference]
        public IInt WinResult;

        public DynamicInt StoreTo;

        [SerializeReference]
        public StaticString WinEvent;

        [SerializeReference]
        public StaticString LoseEvent;
    }
}
