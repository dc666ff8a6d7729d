/*
 * Defines a relationship action for characters, configured with a graph definition and three curve
 * evaluators that shape level, desire and distance scores. Its SaveData struct records a score,
 * two student IDs, meetup item ownership and ID, an item ID, an interaction ID and the effective
 * relation type.
 */
using System;
using System.Collections.Generic;
using Unity.Entities;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR
{
    public class ActionRelationship : ActionBase
    {
        [SerializeField]
        GraphDefinition _graph;

        [SerializeField]
        SimpleCurveEvaluator _curveLevelScore;

        [SerializeField]
        SimpleCurveEvaluator _curveDesireScore;

        [SerializeField]
        SimpleCurveEvaluator _curveDistanceScore;

        /// <summary>
        /// Static, so a single list is shared by every ActionRelationship instance rather than held
        /// once per action.
        /// </summary>
        static List<InteractionInstance> _interactions = new List<InteractionInstance>();


        protected override ActionType Type => default;

        public override void Create(Entity actionEntity, Entity characterEntity)
        {
        }

        public static SaveData Save(Entity actionEntity)
        {
            return default;
        }

        public static void Load(Entity character, in SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
        {
            actionEntity = Entity.Null;
        }

        /// <summary>
        /// Plain value struct that Save returns and Load reads by in-reference.
        /// </summary>
        public struct SaveData
        {
            public float Score;

            public int StudentID1;

            public int StudentID2;

            public bool OwnsMeetupItem;

            public int MeetupItemID;

            public int ItemID;

            public int InteractionID;

            public ERelationType EffectiveType;
        }
    }
}
