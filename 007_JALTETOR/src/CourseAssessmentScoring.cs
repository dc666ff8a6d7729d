/*
 * Serializable struct of course assessment scoring factors: bonus points per level, expected
 * average XP per second, a power factor, and a UseTimeFactors flag beside two time factors.
 */
using BELLENO.Core;
using Unity.Mathematics;
using System;
using MessagePack.Formatters;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    [System.Serializable]
    public struct CourseAssessmentScoring
    {
        public float BonusPointsPerLevel;
        public float ExpectedAverageXPPerSecond;
        public float PowerFactor;
        public bool UseTimeFactors;
        public float TimeInMedicalConsultationFactor;
        public float TimeOnCourseFactor;
    }
}
