using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	public partial class LandscapeManager
	{
		/// <summary>
		/// Adds a landscape material's albedo, normal and data textures to the lists the texture
		/// arrays are built from, and gives their indexes in those lists.
		/// </summary>
		private MaterialIndexes AddTextures(ref List<Texture2D> albedoTextures, ref List<Texture2D> normalTextures, ref List<Texture2D> dataTextures, Material material)
		{
			MaterialIndexes indexes = new MaterialIndexes();
			indexes.MaterialID = material.GetInt("_MaterialID");
			indexes.AlbedoTextureID = AddTexture(albedoTextures, (Texture2D)material.GetTexture("_MainTex"));
			indexes.NormalTextureID = AddTexture(normalTextures, (Texture2D)material.GetTexture("_BumpMap"));
			indexes.DataTextureID = AddTexture(dataTextures, (Texture2D)material.GetTexture("_DataMap"));
			return indexes;
		}
	}
}
