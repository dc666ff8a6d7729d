/*
 * Stores tuning values for character cluster movement (a search radius, a heading threshold in
 * degrees, speed-up and slow-down modifiers and a distance curve) as an asset created through
 * Unity's Create menu.
 */
using BELLENO.Core.Serialisation;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using UnityEngine;
using BELLENO.Core;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "CharacterClusterMovementConfig", menuName = "BELLENO/Config/JALTETOR/CharacterClusterMovementConfig", order = 1)]
    public class CharacterClusterMovementConfig : ScriptableObjectWithID
    {
        public float SearchRadius;
        public float HeadingDegreesThreshold;
        public float SpeedUpModifier;
        public float SlowDownModifier;
        public SimpleCurveEvaluator DistanceCurve;
    }
}
