/*
 * Groups the environment-visualisation settings into two parameter sets and offers a setter for
 * each set per target. The per-instance set holds a relevance flag, a value override, a min and
 * max value and a gradient blend with albedo; the gradient-range set holds a use-gradient flag,
 * alpha and a gradient min and max. The setters are extension methods on MaterialPropertyBlock,
 * CommandBuffer and Material, plus global forms. SetValuesGlobal takes both sets at once as the
 * InstanceParams and GradientParams structs, and GetCurrentGlobalParams hands them back in the
 * same shapes.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace BELLENO.Core.Rendering
{
    public static class EnvironmentVisualisationsUtils
    {
        private static readonly int _visInstanceParams0ID;
        private static readonly int _visInstanceParams1ID;
        private static readonly int _parameterGradientRangeID;
        /// <summary>
        /// The same five arguments, in the same order, are taken by the CommandBuffer, Material and
        /// global overloads, so a caller can switch target without reordering values.
        /// </summary>
        public static void SetEnvironmentVisualisationsInstanceParams(this MaterialPropertyBlock materialPropertyBlock, bool relevance, float valueOverride, float minValue, float maxValue, float gradientBlendWithAlbedo)
        {
        }
        public static void SetEnvironmentVisualisationsInstanceParams(this CommandBuffer commandBuffer, bool relevance, float valueOverride, float minValue, float maxValue, float gradientBlendWithAlbedo)
        {
        }
        public static void SetEnvironmentVisualisationsInstanceParams(this Material material, bool relevance, float valueOverride, float minValue, float maxValue, float gradientBlendWithAlbedo)
        {
        }
        public static void SetInstanceParamsGlobal(bool relevance, float valueOverride, float minValue, float maxValue, float gradientBlendWithAlbedo)
        {
        }
        /// <summary>
        /// Gradient-range setters exist for the global, CommandBuffer and Material targets only;
        /// MaterialPropertyBlock has the instance-parameter overload alone.
        /// </summary>
        public static void SetGradientRangeParametersGlobal(bool useGradient, float alpha, float gradientMin, float gradientMax)
        {
        }
        public static void SetEnvironmentVisualisationsGradientRangeParameters(this CommandBuffer commandBuffer, bool useGradient, float alpha, float gradientMin, float gradientMax)
        {
        }
        public static void SetEnvironmentVisualisationsGradientRangeParameters(this Material material, bool useGradient, float alpha, float gradientMin, float gradientMax)
        {
        }
        public static void SetValuesGlobal(InstanceParams instanceParams, GradientParams gradientParams)
        {
        }
        /// <summary>
        /// Default-value setters cover the global, CommandBuffer and Material targets, matching the
        /// gradient-range setters.
        /// </summary>
        public static void SetDefaultValuesGlobal()
        {
        }
        public static void SetEnvironmentVisualisationsDefaultValues(this CommandBuffer commandBuffer)
        {
        }
        public static void SetEnvironmentVisualisationsDefaultValues(this Material material)
        {
        }
        public static void GetCurrentGlobalParams(out InstanceParams instanceParams, out GradientParams gradientParams)
        {
            instanceParams = default;
            gradientParams = default;
        }
        /// <summary>
        /// Mirrors, field for field and in order, the arguments of
        /// SetEnvironmentVisualisationsInstanceParams, so a whole set can be passed to
        /// SetValuesGlobal as one value.
        /// </summary>
        public struct InstanceParams
        {
            public bool Relevance;
            public float ValueOverride;
            public float MinValue;
            public float MaxValue;
            public float GradientBlendWithAlbedo;
        }
        /// <summary>
        /// Mirrors the arguments of the gradient-range setters (useGradient, alpha, gradientMin,
        /// gradientMax) in the same order.
        /// </summary>
        public struct GradientParams
        {
            public bool UseGradient;
            public float Alpha;
            public float GradientMin;
            public float GradientMax;
        }
    }
}
