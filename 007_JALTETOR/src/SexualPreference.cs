/*
 * Holds male and female attraction values with a threshold, and decides whether two students'
 * preferences are mutually compatible.
 */
#nullable disable
using System;
using Unity.Burst;
using UnityEngine;

namespace JALTETOR;

public struct SexualPreference
{
    public float Male { get; }
    public float Female { get; }
    public float Threshold { get; set; }

    public SexualPreference(float male, float female) : this()
    {
        Male = male;
        Female = female;
    }

    public SexualPreference(in SexualPreferenceSaveData saveData) : this()
    {
        Male = saveData.Male;
        Female = saveData.Female;
    }

    public static SexualPreference CreateRandom()
    {
        var input = UnityEngine.Random.value;
        var input1 = UnityEngine.Random.value;
        // When both draws are above 0.77 the female value is scaled by 0.3; when both are at or
        // below it, the male value is. For example, male 0.9 and female 0.8 give female 0.24.
        if (input1 > 0.769999980926514)
        {
            if (input > 0.769999980926514)
            {
                input *= 0.3f;
            }
        }
        else if (input <= 0.769999980926514)
        {
            input1 *= 0.3f;
        }
        return new SexualPreference(input1, input);
    }

    public bool Compatible(in SexualPreference other)
    {
        // Both clauses must hold: this side is male-only or the other is female-only, and this
        // side is female-only or the other is male-only, each judged against its own Threshold.
        return (Male >= Threshold && Female < Threshold || other.Male < other.Threshold &&
               other.Female >= other.Threshold) &&
               (Female >= Threshold && Male < Threshold || other.Female < other.Threshold &&
                   other.Male >= other.Threshold);
    }
}
