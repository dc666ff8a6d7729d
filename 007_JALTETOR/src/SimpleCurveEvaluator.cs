/*
 * Maps an input value to an output through one of four simple formulas. CurveType chooses the
 * formula, and the X bounds, Y bounds and a factor parameterise it. The struct holds only
 * serialized data; the Burst-compiled Evaluate extension does the work by reading the fields
 * directly.
 */
using System;
using Unity.Burst;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

[Serializable]
[BurstCompile]
public struct SimpleCurveEvaluator
{
    public enum CurveType
    {
        Linear,
        Pow,
        Sin,
        Curve
    }

    [SerializeField]
    public CurveType _type;

    [SerializeField]
    public float _minX;

    [SerializeField]
    public float _maxX;

    [SerializeField]
    public float _factor;

    [SerializeField]
    public float _minY;

    [SerializeField]
    public float _maxY;

    public float RangeX => _maxX - _minX;
    public float RangeY => _maxY - _minY;
    public float MinX => _minX;
    public float MaxX => _maxX;
    public float MinY => _minY;
    public float MaxY => _maxY;
    // Settable names of the same bounds: the domain is X, the range is Y.
    public float DomainMin { get => _minX; set => _minX = value; }
    public float DomainMax { get => _maxX; set => _maxX = value; }
    public float RangeMin { get => _minY; set => _minY = value; }
    public float RangeMax { get => _maxY; set => _maxY = value; }

    public SimpleCurveEvaluator(CurveType type, float minX, float maxX, float minY, float maxY, float factor)
    {
        _type = type;
        _minX = minX;
        _maxX = maxX;
        _minY = minY;
        _maxY = maxY;
        _factor = factor;
    }

    /// <summary>
    /// A curve through the given keys, evaluated as a clamped line from the first key to the last.
    /// </summary>
    public SimpleCurveEvaluator(params Keyframe[] keys)
        : this(CurveType.Curve, keys[0].time, keys[keys.Length - 1].time, keys[0].value, keys[keys.Length - 1].value, 1f)
    {
    }

    /// <summary>
    /// Smooth step of x between min and max, clamped to 0..1.
    /// </summary>
    public static float EvaluateSmoothStep01(float min, float max, float x)
    {
        float t = Mathf.Clamp01((x - min) / (max - min));
        // For example, min 0, max 10 and x 2.5 give t 0.25 and 0.0625·2.5 = 0.15625; the curve has
        // zero slope at both ends.
        return t * t * (3f - 2f * t);
    }
}

[BurstCompile]
public static class SimpleCurveEvaluatorExtensions
{
    [BurstCompile]
    public static float Evaluate(in this SimpleCurveEvaluator evaluator, float input)
    {
        // Linear scales by factor without clamping and ignores the Y bounds (minX 0, maxX 10,
        // factor 2, input 5 gives 1). Pow squares (input−minX)·factor. Sin runs one full sine
        // period across the X range, scaled by factor and offset by minY. Curve lerps from minY to
        // maxY with the input clamped to the X range. Any other type returns factor. Linear, Sin
        // and Curve need minX and maxX to differ.
        var y = evaluator._type switch
        {
            SimpleCurveEvaluator.CurveType.Linear => evaluator._factor * (input - evaluator._minX) / (evaluator._maxX - evaluator._minX),
            SimpleCurveEvaluator.CurveType.Pow => (float) Math.Pow((input - evaluator._minX) * evaluator._factor, 2),
            SimpleCurveEvaluator.CurveType.Sin => evaluator._factor * math.sin((input - evaluator._minX) / (evaluator._maxX - evaluator._minX) * 2 * (float) Math.PI) + evaluator._minY,
            SimpleCurveEvaluator.CurveType.Curve => math.lerp(evaluator._minY, evaluator._maxY, Mathf.Clamp01((input - evaluator._minX) / (evaluator._maxX - evaluator._minX))),
            _ => evaluator._factor
        };

        return y;
    }
}
