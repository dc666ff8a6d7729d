using System;
using System.Collections.Generic;
using CalviZa.Formatters;
using CalviZa.Formatters.Unity;
using UnityEngine;

namespace CalviZa.Resolvers;

/// <summary>
/// Formatters for the Unity engine's own value and data types.
/// </summary>
public static class BuiltinResolverFormatters
{
    /// <summary>
    /// The keys are exact types, so a derived type finds no entry. The value formatters are shared
    /// singletons; the rest are single instances made here.
    /// </summary>
    private static readonly Dictionary<Type, IObjectFormatter> Formatters = new()
    {
        { typeof(Vector2), Vector2Formatter.Instance }, { typeof(Vector3), Vector3Formatter.Instance },
        { typeof(Vector4), Vector4Formatter.Instance }, { typeof(Quaternion), QuaternionFormatter.Instance },
        { typeof(Color), ColorFormatter.Instance }, { typeof(Color32), Color32Formatter.Instance },
        { typeof(LayerMask), new LayerMaskFormatter() }, { typeof(AnimationCurve), new AnimationCurveFormatter() },
        { typeof(Gradient), new GradientFormatter() }, { typeof(RectOffset), new RectOffsetFormatter() },
    };

    public static IObjectFormatter GetObjectFormatter(Type type)
    {
        // Returns null, rather than throwing, for a type with no built-in formatter.
        return Formatters.TryGetValue(type, out var formatter) ? formatter : null;
    }
}
