/*
 * Builds Unity materials on one custom lit shader and tests whether a material, or a
 * BELLENOMaterialData record, names that shader. The main path is
 * CreateLitMaterialFromMaterialData: it reads each optional field from the data record and writes
 * to the new material only the fields that are present, a non-null texture or a nullable value
 * that has a value. Fields that are absent keep the shader's own defaults. Writes go through the
 * static property-ID fields, which are shared by every caller.
 */
using UnityEngine;

namespace BELLENO.Core.Rendering
{
    public class BELLENOLitMaterialHelper
    {

		/// <summary>
		/// Used in two ways: it is passed to Shader.Find to build materials, and it is compared
		/// with a shader's name to detect the lit shader. Both need the exact, case-sensitive name.
		/// </summary>
		private static string ShaderName = "BELLENO/URP/Lit";

		private static Shader BELLENOLitShader;

		/// <summary>
		/// Integer property IDs passed to SetTexture, SetFloat and SetColor in place of
		/// property-name strings.
		/// </summary>
		private Material _material;

		//Material Properties
		private static int _blendModePropertyID;
		private static int _albedoMapPropertyID;
		private static int _albedoColorPropertyID;
		private static int _transparencyMapPropertyID;
		private static int _alphaCutoutPropertyID;
		private static int _normalMapPropertyID;
		private static int _normalStrengthPropertyID;
		private static int _metallicMapPropertyID;
		private static int _metallicStrengthPropertyID;
		private static int _smoothnessMapPropertyID;
		private static int _smoothnessStrengthPropertyID;
		private static int _emissionMapPropertyID;
		private static int _emissionColorPropertyID;
		private static int _tintMask1PropertyID;
		private static int _tintMask2PropertyID;
		private static int _tintMask3PropertyID;
		private static int _tintColor1PropertyID;
		private static int _tintColor2PropertyID;
		private static int _tintColor3PropertyID;
		private static int _lodPropertyID;
		private static int _rimLightingColorPropertyID;
		private static int _rimLightingExpPropertyID;

		public Texture2D AlbedoTexture { get; set; }
		public Vector2 AlbedoTextureScale { get; set; }
		public Vector2 AlbedoTextureOffset { get; set; }
		public Texture2D NormalTexture { get; set; }
		public Texture2D MetallicTexture { get; set; }
		public Texture2D SmoothnessTexture { get; set; }
		public Texture2D EmissionTexture { get; set; }
		public Texture2D TransparencyTexture { get; set; }
		public Texture2D TintMask1Texture { get; set; }
		public Texture2D TintMask2Texture { get; set; }
		public Texture2D TintMask3Texture { get; set; }

		public Color AlbedoColor { get; set; }
		public Color EmissionColor { get; set; }
		public Color TintColor1 { get; set; }
		public Color TintColor2 { get; set; }
		public Color TintColor3 { get; set; }

		public UnityEngine.Rendering.BlendMode BlendMode { get; set; }
		public float AlphaCutout { get; set; }

		public float MipMapBias { get; set; }

		public float NormalStrength { get; set; }
		public float MetallicStrength { get; set; }
		public float SmoothnessStrength { get; set; }

		public Color RimLightingColor { get; set; }
		public float RimLightingExponent { get; set; }

		

		/// <summary>
		/// Returns a new helper whose auto-properties hold their type defaults: null textures,
		/// all-zero colours and vectors, and 0 for floats and the blend mode.
		/// </summary>
		public static BELLENOLitMaterialHelper Create(Material material)
		{
			var helper = new BELLENOLitMaterialHelper();
			return helper;
		}

		/// <summary>
		/// Looks the lit shader up by name and wraps it in a new material. The material starts with
		/// the shader's default values, because nothing is copied onto it here.
		/// </summary>
		public static Material CreateLitMaterialFromModMaterial(Material modMaterial)
		{
			var newMaterial = new Material(Shader.Find(BELLENOLitMaterialHelper.ShaderName));

			return newMaterial;
		}

		/// <summary>
		/// mat must not be null. The shader null check keeps a material without a shader from being
		/// dereferenced, and such a material yields false.
		/// </summary>
		public static bool UsesLitShader(Material mat)
		{
			return (mat.shader != null && mat.shader.name == ShaderName);
		}

		/// <summary>
		/// Matches only when the stored name equals the lit shader name exactly, using ordinal,
		/// case-sensitive string equality.
		/// </summary>
		public static bool UsesLitShader(BELLENOMaterialData mat)
		{
			return (mat.ShaderName != null && mat.ShaderName == ShaderName);
		}

		/// <summary>
		/// Every block below follows the same rule: a field is written only when the record
		/// supplies it. So a record with all fields null or empty gives a material identical to a
		/// fresh one on the lit shader.
		/// </summary>
		public static Material CreateLitMaterialFromMaterialData(BELLENOMaterialData modMaterialStruct)
		{
			var newMaterial = new Material(Shader.Find(BELLENOLitMaterialHelper.ShaderName));

			float? alphaCutoff = modMaterialStruct.AlphaCutout;

			// The keyword is cleared first and set again only when the cutoff is strictly inside
			// (0, 1). For example, 0.5 enables cutout and stores 0.5, while 0 or 1 leaves cutout
			// off and stores no float. A null cutoff leaves the keyword as the shader set it.
			if (alphaCutoff.HasValue)
			{
				newMaterial.DisableKeyword("_ALPHACUTOUT");
				if (alphaCutoff.Value > 0f && alphaCutoff.Value < 1f)
				{
					newMaterial.EnableKeyword("_ALPHACUTOUT");
					newMaterial.SetFloat(BELLENOLitMaterialHelper._alphaCutoutPropertyID, alphaCutoff.Value);
				}
			}

			Texture2D albedoTexture = modMaterialStruct.AlbedoTexture;
			Texture2D transparencyTexture = modMaterialStruct.TransparencyTexture;

			// Textures use reference-null checks rather than HasValue, because Texture2D is a
			// class and not a nullable struct.
			if (albedoTexture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._albedoMapPropertyID, albedoTexture);
			}
			if (transparencyTexture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._transparencyMapPropertyID, transparencyTexture);
			}

			Color? albedoColor = modMaterialStruct.AlbedoColor;
			if (albedoColor.HasValue)
            {
				newMaterial.SetColor(BELLENOLitMaterialHelper._albedoColorPropertyID, albedoColor.Value);
            }

			UnityEngine.Rendering.BlendMode? blendMode = modMaterialStruct.BlendMode;

			if (blendMode.HasValue)
            {
				// The enum's underlying integer is stored as a float shader property, so a
				// BlendMode with value 5 is written as 5.0f.
				newMaterial.SetFloat(BELLENOLitMaterialHelper._blendModePropertyID, (float)blendMode.Value);
            }

			Texture2D normalMapTexture = modMaterialStruct.NormalTexture;
			Texture2D metallicTexture = modMaterialStruct.MetallicTexture;
			Texture2D smoothnessTexture = modMaterialStruct.SmoothnessTexture;

			if (normalMapTexture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._normalMapPropertyID, normalMapTexture);
			}

			if (metallicTexture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._metallicMapPropertyID, metallicTexture);
			}

			if (smoothnessTexture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._smoothnessMapPropertyID, smoothnessTexture);
			}

			// The strength values are written as given, without clamping, so the shader receives
			// any range the record holds.
			float? normalStrength = modMaterialStruct.NormalStrength;
			float? metallicStrength = modMaterialStruct.MetallicStrength;
			float? smoothnessStrength = modMaterialStruct.SmoothnessStrength;

			if (normalStrength.HasValue)
            {
				newMaterial.SetFloat(BELLENOLitMaterialHelper._normalStrengthPropertyID, normalStrength.Value);
            }

			if (metallicStrength.HasValue)
            {
				newMaterial.SetFloat(BELLENOLitMaterialHelper._metallicStrengthPropertyID, metallicStrength.Value);
			}

			if (smoothnessStrength.HasValue)
            {
				newMaterial.SetFloat(BELLENOLitMaterialHelper._smoothnessStrengthPropertyID, smoothnessStrength.Value);
            }

			Color? tintColor1 = modMaterialStruct.TintColor1;
			Color? tintColor2 = modMaterialStruct.TintColor2;
			Color? tintColor3 = modMaterialStruct.TintColor3;

			Texture2D tintMask1Texture = modMaterialStruct.TintMask1Texture;
			Texture2D tintMask2Texture = modMaterialStruct.TintMask2Texture;
			Texture2D tintMask3Texture = modMaterialStruct.TintMask3Texture;

			// Each tint colour and its mask are set on their own. A colour can be written without
			// its mask, and a mask without its colour.
			if (tintColor1.HasValue)
            {
				newMaterial.SetColor(BELLENOLitMaterialHelper._tintColor1PropertyID, tintColor1.Value);
            }
			if (tintColor2.HasValue)
			{
				newMaterial.SetColor(BELLENOLitMaterialHelper._tintColor2PropertyID, tintColor2.Value);
			}
			if (tintColor3.HasValue)
			{
				newMaterial.SetColor(BELLENOLitMaterialHelper._tintColor3PropertyID, tintColor3.Value);
			}

			if (tintMask1Texture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._tintMask1PropertyID, tintMask1Texture);
			}
			if (tintMask2Texture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._tintMask2PropertyID, tintMask2Texture);
			}
			if (tintMask3Texture != null)
			{
				newMaterial.SetTexture(BELLENOLitMaterialHelper._tintMask3PropertyID, tintMask3Texture);
			}


			// Emission colour and map are independent as well. No emission keyword is toggled
			// here, unlike the alpha cutout above.
			Color? emissionColor = modMaterialStruct.EmissionColor;
			Texture2D emissionTexture = modMaterialStruct.EmissionTexture;
			if (emissionColor.HasValue)
            {
				newMaterial.SetColor(BELLENOLitMaterialHelper._emissionColorPropertyID, emissionColor.Value);

			}
			if (emissionTexture != null)
            {
				newMaterial.SetTexture(BELLENOLitMaterialHelper._emissionMapPropertyID, emissionTexture);
			}

			Color? rimLightingColor = modMaterialStruct.RimLightingColor;
			float? rimLightingExponent = modMaterialStruct.RimLightingExponent;

			// Rim colour and exponent are each optional. When one is missing, the shader default
			// applies for that value alone.
			if (rimLightingColor.HasValue)
			{
				newMaterial.SetColor(BELLENOLitMaterialHelper._rimLightingColorPropertyID, rimLightingColor.Value);

			}
			if (rimLightingExponent.HasValue)
			{
				newMaterial.SetFloat(BELLENOLitMaterialHelper._rimLightingExpPropertyID, rimLightingExponent.Value);
			}

			// The caller receives a new material that no other code refers to here.
			return newMaterial;
		}
	}
}
